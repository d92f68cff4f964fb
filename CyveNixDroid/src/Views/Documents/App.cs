/*
 * Static fields that any app code can set and read: file, directory, bitmap, URI.
 */
using Android.Graphics;
using Java.IO;

namespace CyveNix.Droid.Views.Documents
{
    public static class App
    {
        public static File _file;
        public static File _dir;
        public static Bitmap bitmap;
        public static string _uri;
    }
}
