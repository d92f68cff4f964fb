/*
 * Builds one grid cell for a Command: the base constructor inflates the item template, then the
 * name is data-bound while the picture is decoded once from raw bytes.
 */
using Android.Graphics;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Target;
using MvvmCross.Binding.Droid.Views;
using Android.Content;
using Android.Views;
using CyveNix.Core.Models;
using CyveNix.Core.Models.Command;
using Android.Webkit;

namespace CyveNix.Droid.Controls
{
	public class CommandListItemView : MvxListItemView
	{
		public CommandListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId) : base(context, layoutInflater, dataContext, templateId)
		{
			// These ids must exist in the template given by templateId, or the lookups yield null.
			var Name = FindViewById<TextView>(Resource.Id.CommandName);
			var Image = FindViewById<MvxImageView>(Resource.Id.CommandPicture);

			var set = this.CreateBindingSet<CommandListItemView, Command>();
			set.Bind(Name).To(vm => vm.Name);

			// The cast requires the item to be a Command with non-null PictureBytes; the image is
			// set once and will not follow later changes to the bytes.
			Image.SetImageBitmap(BitmapFactory.DecodeByteArray(((Command)dataContext).PictureBytes, 0, ((Command)dataContext).PictureBytes.Length));
			// Apply activates the Name binding.
			set.Apply();
		}
	}
}
