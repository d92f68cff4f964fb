/*
 * Binding converter from image bytes to a Bitmap: null stays null, and other bytes are decoded
 * whole with InPurgeable set; DecodeByteArray yields null for data it cannot decode.
 */
using MvvmCross.Platform.Converters;
using System;
using System.Globalization;
using Android.Graphics;

namespace CyveNix.Droid.Helpers
{
    public class MvxImageValueConverter : MvxValueConverter<byte[], Bitmap>
    {
        protected override Bitmap Convert(byte[] value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            BitmapFactory.Options options = new BitmapFactory.Options
            {
                InPurgeable = true
            };

            return BitmapFactory.DecodeByteArray(value, 0, value.Length, options);
        }
    }
}
