using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Droid.Views;

namespace CyveNix.Droid.Views
{
	/// <summary>
	/// Graphical loading using system directlywhere speed is important.
	/// </summary>
	[Activity(Label = "Ixriren Expert", Theme = "@android:style/Theme.Translucent.NoTitleBar")]
	public class LoadingActivity : MvxActivity
	{
		private Android.Graphics.Drawables.AnimationDrawable _animation;
		// Specific controls to runtime manip

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.Loading);

			// Animated bar
			_animation = (AnimationDrawable)this.Resources.GetDrawable(Resource.Drawable.logo_attente);
			FindViewById<ImageView>(Resource.Id.LoadingSpinnerID).SetImageDrawable(_animation);
			_animation.Start();
		}

		public override void OnBackPressed()
		{
			// Do nothing on back
		}
	}
}
