using MvvmCross.Droid.Support.V7.AppCompat;

namespace CyveNix.Droid.Controls
{
    /// <summary>
    /// The app's MvvmCross activity with the support action bar.
    /// </summary>
    public class MvxActionBarActivity : MvxAppCompatActivity
    {
    }
}
