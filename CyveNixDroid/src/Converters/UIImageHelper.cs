/*
 * Static image helpers: GetImageFromByte saves bytes to a fixed file under the local application
 * data folder and decodes that file into a Bitmap, returning null for null input, and
 * GetFavoriteImage maps a favorite flag to one of two res: star names.
 */
using System;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Widget;

namespace CyveNix.Droid.Converters
{
    public static class UIImageHelper
    {
        public static Bitmap GetImageFromByte(byte[] img)
        {
            if (img == null)
            {
                return null;
            }
            string FullPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Directory.CreateDirectory(Path.Combine(FullPath, "images"));
            // Every call overwrites the same images/image.jpg, so concurrent calls would read each
            // other's data.
            var filePath = Path.Combine(FullPath, "images", "image.jpg");
            byte[] JPEG_EOI_MARKER = { 0xD9 };
            byte[] unnecessaryEndBytes = img.Concat(JPEG_EOI_MARKER).ToArray();
            File.WriteAllBytes(filePath, unnecessaryEndBytes);
            return BitmapFactory.DecodeFile(filePath);
        }
        public static string GetFavoriteImage(bool favorite)
        {
            if (favorite)
            {
                return "res:btn_star_on_normal_holo_light";
            }
            else
            {
                return "res:btn_star_off_normal_holo_dark";
            }
        }
    }
}
