using Android.App;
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

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.document_add);
        }
    }
}
