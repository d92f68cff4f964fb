/*
 * Shows the ParamViewModel screen: when the base class sets the view model, OnViewModelSet
 * inflates the param layout and turns on the action bar's up arrow, and a tap on that arrow
 * finishes the activity, returning to the screen below it.
 */
using Android.App;
using CyveNix.Core.ViewModels.Parameters;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Views.Param
{
    /// <summary>
    /// Screen of ParamViewModel; its layout binds the view model's fields.
    /// </summary>
    [Activity(Label = "Réglages", Icon = "@drawable/accueil", Theme = "@style/ThemeCustomer")]
    public class ParamsView : MvxActionBarActivity
    {
        public new ParamViewModel ViewModel
        {
            // Throws InvalidCastException if the base holds another type of view model.
            get { return (ParamViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.param);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
