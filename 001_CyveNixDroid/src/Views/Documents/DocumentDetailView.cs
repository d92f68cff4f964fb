using Android.App;
using CyveNix.Core.ViewModels.Document;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Views.Documents
{
    /// <summary>
    /// Screen of DocumentDetailViewModel; its layout binds the view model's fields.
    /// </summary>
    [Activity(Label = "Document", Icon = "@drawable/document_icon", Theme = "@style/ThemeCustomer")]
    public class DocumentDetailView : MvxActionBarActivity
    {
        public new DocumentDetailViewModel ViewModel
        {
            get { return (DocumentDetailViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.document_page);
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
