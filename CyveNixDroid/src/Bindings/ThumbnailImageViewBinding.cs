/*
 * Binds a byte array of encoded image data to an ImageView, decoding it into a new bitmap on every
 * value change.
 */
using Android.Graphics;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Droid.Target;

namespace CyveNix.Droid.Bindings
{
    public class ThumbnailImageViewBinding : MvxAndroidTargetBinding
    {
        public ThumbnailImageViewBinding(object target) : base(target)
        {
        }

        public override void SetValue(object value)
        {
            base.SetValue(value);
        }

        protected override void Dispose(bool isDisposing)
        {
            base.Dispose(isDisposing);
        }

        protected override void SetValueImpl(object target, object value)
        {
            var image = target as ImageView;
            // A null value makes bytes.Length throw, while bytes that cannot be decoded give a
            // null bitmap that clears the image.
            var bytes = (byte[])value;
            image.SetImageBitmap(BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length));
        }
        
        public override System.Type TargetType {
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
