using Android.App;
using Android.OS;
using Android.Widget;
using CyveNix.Droid.Fragments;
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

        /// <summary>
        /// The thumbnail is the DocumentApercu fragment on the same view model; the add buttons
        /// file the new document beside this one.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.apercu, new DocumentApercu { ViewModel = ViewModel }).Commit();
            FindViewById<Button>(Resource.Id.add_doc).Click += (sender, e) => ViewModel.DoAddDocumentFileSystem.Execute(ViewModel.Document);
            FindViewById<Button>(Resource.Id.add_doc_camera).Click += (sender, e) => ViewModel.DoAddDocumentFromCamera.Execute(ViewModel.Document);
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
