/*
 * Binds a boolean to an ImageView, showing the Favoris bitmap for true and the NonFavoris bitmap
 * for false.
 */
using System;

using Android.Widget;
using MvvmCross.Binding.Droid.Target;
using MvvmCross.Platform.Platform;
using Android.Graphics;
using MvvmCross.Binding;

namespace CyveNix.Droid.Bindings
{
	public class FavoritesImageViewBinding : MvxAndroidTargetBinding
	{
        /// <summary>
        /// Both bitmaps are decoded once, in the constructor, and reused on every value change.
        /// </summary>
        private Bitmap favoris;
        private Bitmap nonfavoris;

		public FavoritesImageViewBinding(object target) : base(target)
		{
            favoris = BitmapFactory.DecodeResource(Android.App.Application.Context.Resources,
						            Resource.Drawable.Favoris);
            nonfavoris = BitmapFactory.DecodeResource(Android.App.Application.Context.Resources,
						            Resource.Drawable.NonFavoris); 
		}

		public override void SetValue ( object value )
		{
			base.SetValue( value );
		}

		protected override void Dispose ( bool isDisposing )
		{
			base.Dispose( isDisposing );
		}

		protected override void SetValueImpl ( object target, object value )
		{
			var image = target as ImageView;
			// Unboxing a null value throws NullReferenceException, and a value that is not a bool
			// throws InvalidCastException.
			var thisValue = (bool) value;

			if ( thisValue ) {
                image.SetImageBitmap(favoris);
			}
			else {
                image.SetImageBitmap(nonfavoris);
			}
		}


		public override System.Type TargetType
		{
			get
			{
                return typeof(ImageView);			
			}
		}


		public override MvxBindingMode DefaultMode
		{
			get
			{
				return MvxBindingMode.TwoWay;
			}
		}

	}

}
