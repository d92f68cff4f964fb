/*
 * Turns clicks on an ImageView into runs of a bound MvvmCross command. SetValue stores the
 * command, and the click handler runs it with the click's EventArgs as the parameter. The handler
 * is attached in the constructor.
 */
using System;

using Android.Widget;
using MvvmCross.Binding.Droid.Target;
using MvvmCross.Platform.Platform;
using Android.Graphics;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Binding;
using MvvmCross.Droid.Support.V4;
using Android.Support.V4.App;
using Android.Views;
using MvvmCross.Binding.Droid.Views;

namespace CyveNix.Droid.Bindings
{
    public class FavoritesImageViewBindingCommand : MvxAndroidTargetBinding
    {
        private readonly ImageView _image;
        public FavoritesImageViewBindingCommand(ImageView image) : base(image) {
            _image = image;
            _image.Click += _image_Click;
        }

        /// <summary>
        /// Null until the first SetValue, so clicks before then do nothing.
        /// </summary>
        private IMvxCommand _command;
        private void _image_Click(object sender, System.EventArgs e) {
            if (_command != null) {
                _command.Execute(e);
            }
        }


        public override void SetValue ( object value )
        {
			// Replaces any earlier command; null clears it, and a value that is not an IMvxCommand
			// throws InvalidCastException.
			_command = (IMvxCommand)value;
        }

		protected override void Dispose ( bool isDisposing )
		{
			// The view may outlive the binding: it lets go of the click handler, and so of the command.
			if (isDisposing)
				_image.Click -= _image_Click;
			base.Dispose( isDisposing );
		}

		/// <summary>
		/// Left empty because SetValue above stores the value itself and does not call the base.
		/// </summary>
		protected override void SetValueImpl ( object target, object value )
		{
		}


		public override System.Type TargetType
		{
			get
			{
                return typeof(IMvxCommand);			
			}
		}


		public override MvxBindingMode DefaultMode
		{
			get
			{
                return MvxBindingMode.OneWay;
			}
		}

	}

}
