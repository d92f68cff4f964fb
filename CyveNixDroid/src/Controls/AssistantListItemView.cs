/*
 * One assistant grid cell. The constructor treats the item as AssistantEvents, finds the first
 * name, name, function and email text views and the favorite image in the inflated template, and
 * binds them all in one binding set. The image gets two string-named targets, IsFavorite for the
 * flag and ImageClick for ToggleFavoriteCommand, so a tap on the star runs the item's toggle
 * command.
 */
using Android.Content;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.ViewModels.Assistant;
using Android.Graphics;

namespace CyveNix.Droid.Controls
{
    public class AssistantListItemView : MvxListItemView
    {
        public AssistantEvents _currentAssistant { get; private set; }
        Bitmap favoris;
        Bitmap nonfavoris;

        public AssistantListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
            favoris = BitmapFactory.DecodeResource(context.Resources, CyveNix.Droid.Resource.Drawable.btn_star_on_normal_holo_light_D);
            nonfavoris = BitmapFactory.DecodeResource(context.Resources, CyveNix.Droid.Resource.Drawable.btn_star_off_normal_holo_dark_D);
            // Throws InvalidCastException if the adapter holds items of any other type.
            _currentAssistant = (AssistantEvents)dataContext;
            var FirstName = FindViewById<TextView>(CyveNix.Droid.Resource.Id.FirstName);
            var Name = FindViewById<TextView>(CyveNix.Droid.Resource.Id.Name);
            var Function = FindViewById<TextView>(CyveNix.Droid.Resource.Id.Function);
            var Email = FindViewById<TextView>(CyveNix.Droid.Resource.Id.Email);

            var set = this.CreateBindingSet<AssistantListItemView, AssistantEvents>();
            var ImageFavorite = FindViewById<ImageView>(CyveNix.Droid.Resource.Id.ImageFavorite);
            ImageFavorite.Clickable = true;
            // String-named targets resolve only if target bindings with these names are registered
            // for ImageView.
            set.Bind(ImageFavorite).For("IsFavorite").To(vm => vm.IsFavorite);
            set.Bind(ImageFavorite).For("ImageClick").To(vm => vm.ToggleFavoriteCommand);
            set.Bind(FirstName).To(vm => vm.Assistant.FirstName);
            set.Bind(Name).To(vm => vm.Assistant.Name);
            set.Bind(Function).To(vm => vm.Assistant.FunctionWording);
            set.Bind(Email).To(vm => vm.Assistant.Resource);
            // None of the bindings above take effect until Apply runs.
            set.Apply();
        }

        void ImageFavorite_Click(object sender, System.EventArgs e)
        {
            _currentAssistant.ToggleFavoriteCommand.Execute();
        }
    }
}
