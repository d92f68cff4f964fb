namespace CyveNix.Core.ViewModels
{
    /// <summary>
    /// About screen, opened from the login screen and the drawer.
    /// </summary>
    public class AboutViewModel : BaseViewModel
    {
    }
}
