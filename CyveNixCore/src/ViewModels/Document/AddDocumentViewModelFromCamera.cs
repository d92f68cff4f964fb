namespace CyveNix.Core.ViewModels.Document
{
    /// <summary>
    /// Add document view model from camera.
    /// </summary>
    public class AddDocumentViewModelFromCamera : AddDocumentViewModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddDocumentViewModelFromCamera"/> class.
        /// </summary>
        public AddDocumentViewModelFromCamera()
        {
            // The camera variant marks its document as an image before any file is chosen.
            this.IsImage = true;
        }
    }
}
