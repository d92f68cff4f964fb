using Android.App;
using Android.OS;
using CyveNix.Core.ViewModels.Document;

namespace CyveNix.Droid.Views.Documents
{
    /// <summary>
    /// Adds a document from the camera. The layout is set with the view model,
    /// before the base OnCreate looks up its views.
    /// </summary>
    [Activity(Label = "Ajouter un document", Icon = "@drawable/document_icon", Theme = "@style/ThemeCustomer")]
    public class AddDocumentFromCameraView : AddDocumentActionBarActivity
    {
        public new AddDocumentViewModelFromCamera ViewModel
        {
            get { return (AddDocumentViewModelFromCamera)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// The camera opens at once, unless the screen was given a file.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            if (bundle == null && !ViewModel.IsURLLoaded)
                ViewModel.TakePicture.Execute();
        }

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.document_add);
        }
    }
}
