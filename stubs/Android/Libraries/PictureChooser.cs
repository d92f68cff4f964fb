// Stand-in for MvvmCross's PictureChooser plugin: the task's shape and the in-memory image
// converter (byte[] to Bitmap).
using System;
using System.Globalization;
using System.IO;
using Android.Graphics;
using MvvmCross.Platform.Converters;

namespace MvvmCross.Plugins.PictureChooser
{
    public interface IMvxPictureChooserTask
    {
        void ChoosePictureFromLibrary(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled);
        void TakePicture(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled);
    }
}

namespace MvvmCross.Plugins.PictureChooser.Droid
{
    public class MvxInMemoryImageValueConverter : MvxValueConverter<byte[], Bitmap>
    {
        protected override Bitmap Convert(byte[] value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? null : BitmapFactory.DecodeByteArray(value, 0, value.Length);
        }
    }
}
