/*
 * Binds one document cell: after the base class inflates the row template, the binding set ties
 * file name, dossier number, favourite star and thumbnail to the DocumentIdEvents context, star
 * taps to ToggleFavoriteCommand and thumbnail taps to DoThumbnailSelectCommand.
 */
using Android.Content;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.ViewModels.Document;

namespace CyveNix.Droid.Controls
{
    /// <summary>
    /// Item view for one document cell; dataContext must be a DocumentIdEvents.
    /// </summary>
    public class DocumentListItemView : MvxListItemView
    {
        /// <summary>
        /// The base constructor inflates templateId, so the FindViewById calls below find the
        /// template's views; a template lacking ImageFavorite makes the Clickable line throw.
        /// </summary>
        public DocumentListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
            var set = this.CreateBindingSet<DocumentListItemView, DocumentIdEvents>();
            set.Bind(FindViewById<TextView>(Resource.Id.FileName)).To(vm => vm.Document.FileName);
            set.Bind(FindViewById<TextView>(Resource.Id.NumDossier)).To(vm => vm.Document.NumDossier);
            var ImageFavorite = FindViewById<ImageView>(Resource.Id.ImageFavorite);
            ImageFavorite.Clickable = true;
            set.Bind(ImageFavorite).For("IsFavorite").To(vm => vm.IsFavorite);
            set.Bind(ImageFavorite).For("ImageClick").To(vm => vm.ToggleFavoriteCommand);
            // A tap on the thumbnail shows it full-screen.
            var thumbnail = FindViewById<ImageView>(Resource.Id.thumbnail);
            set.Bind(thumbnail).For("Thumbnail").To(vm => vm.Document.Thumbnail);
            set.Bind(thumbnail).For("ImageClick").To(vm => vm.DoThumbnailSelectCommand);
            // Bindings start only at Apply.
            set.Apply();
        }
    }
}
