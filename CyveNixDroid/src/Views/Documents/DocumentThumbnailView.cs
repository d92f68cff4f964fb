/*
 * Shows one document thumbnail full screen: the layout's image view is bound to the view model's
 * Thumbnail, so the image follows that property.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Views;
using CyveNix.Core.ViewModels.Document;


namespace CyveNix.Droid.Views.Documents
{
    [Activity(
        Label = "Mes documents",
        Icon = "@drawable/document_icon",
        Theme = "@android:style/Theme.Black.NoTitleBar.Fullscreen")]
    public class DocumentThumbnailView : MvxActivity
    {
        public new DocumentThumbnailViewModel ViewModel
        {
            get { return (DocumentThumbnailViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.page_document_thumbnail);
            // Binding needs the inflated layout, so it comes after SetContentView; before that,
            // FindViewById would return null.
            SetBinding();
        }

        private void SetBinding()
        {
            var bindingSet = this.CreateBindingSet<DocumentThumbnailView, DocumentThumbnailViewModel>();
            var preview = FindViewById<ImageView>(Resource.Id.document_thumbnail_preview);

            // The target is given by the name "Thumbnail" rather than an expression, so MvvmCross
            // resolves it by that name when the set is applied.
            bindingSet.Bind(preview).For("Thumbnail").To(vm => vm.Thumbnail);
            bindingSet.Apply();
        }
    }
}
