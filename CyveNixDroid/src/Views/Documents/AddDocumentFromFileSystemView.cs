using Android.App;
using Android.OS;
using CyveNix.Core.ViewModels.Document;

namespace CyveNix.Droid.Views.Documents
{
    /// <summary>
    /// Adds a document from the file system. The layout is set with the view model,
    /// before the base OnCreate looks up its views.
    /// </summary>
    [Activity(Label = "Ajouter un document", Icon = "@drawable/document_icon", Theme = "@style/ThemeCustomer")]
    public class AddDocumentFromFileSystemView : AddDocumentActionBarActivity
    {
        public new AddDocumentViewModelFromFileSystem ViewModel
        {
            get { return (AddDocumentViewModelFromFileSystem)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// The file picker opens at once, unless the screen was given a file.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            if (bundle == null && !ViewModel.IsURLLoaded)
                ViewModel.ChoosePicture.Execute();
        }

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.document_add);
        }
    }
}
