// Stand-in for Android.Graphics: a Bitmap is the encoded image with the size read from its
// PNG, GIF or JPEG header (nothing is rendered); drawables come from Resources/drawable.
using System;
using System.IO;
using Android.Content.Res;
using Android.Host;

namespace Android.Graphics
{
    /// <summary>
    /// Bitmaps keep the encoded file bytes and the size read from the header; no pixels are ever
    /// decoded.
    /// </summary>
    public struct Color
    {
        readonly int _argb;
        public Color(int argb) { _argb = argb; }
        public static Color AliceBlue { get { return new Color(unchecked((int)0xFFF0F8FF)); } }
        public static Color ParseColor(string colorString)
        {
            // Only hex strings parse here; a colour name such as "red", which Android accepts,
            // throws a FormatException.
            var value = Convert.ToUInt32(colorString.TrimStart('#'), 16);
            return new Color(unchecked((int)(colorString.Length == 7 ? value | 0xFF000000 : value)));
        }
        public int ToArgb() { return _argb; }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal readonly byte[] Data;
        internal Bitmap(byte[] data, int width, int height) { Data = data; Width = width; Height = height; }
        /// <summary>The drawable it was decoded from (what the device prints for it), else null.</summary>
        internal string ResourceName;

        public int Width { get; }
        public int Height { get; }
        public int ByteCount { get { return Width * Height * 4; } }
        public bool IsRecycled { get; private set; }

        public sealed class CompressFormat
        {
            CompressFormat() { }
            public static CompressFormat Jpeg { get; } = new CompressFormat();
            public static CompressFormat Png { get; } = new CompressFormat();
        }

        /// <summary>Writes the image as it was decoded: nothing is re-encoded here.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            stream.Write(Data, 0, Data.Length);
            return true;
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            // The result shares the source's encoded bytes and only reports the new size; Android
            // resamples the pixels.
            return new Bitmap(src.Data, dstWidth, dstHeight);
        }

        public void CopyPixelsToBuffer(Java.Nio.Buffer dst)
        {
            var array = ((Java.Nio.ByteBuffer)dst).Array;
            // Copies the encoded file bytes, cut to the buffer's length, where Android copies
            // decoded pixels.
            Array.Copy(Data, array, Math.Min(Data.Length, array.Length));
        }

        public void Recycle() { IsRecycled = true; }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public bool InPurgeable { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeFile(string pathName) { return DecodeFile(pathName, null); }
        public static Bitmap DecodeFile(string pathName, Options opts) { return File.Exists(pathName) ? Decode(File.ReadAllBytes(pathName), opts) : null; }
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) { return DecodeByteArray(data, offset, length, null); }
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            return Decode(bytes, opts);
        }

        public static Bitmap DecodeResource(Resources res, int id)
        {
            var path = Layouts.DrawablePath(Layouts.NameOf("Drawable", id));
            var bitmap = path == null ? null : DecodeFile(path);
            if (bitmap != null) bitmap.ResourceName = Layouts.NameOf("Drawable", id);
            return bitmap;
        }

        static Bitmap Decode(byte[] data, Options opts)
        {
            int width, height;
            if (!Size(data, out width, out height)) return null;
            // Any sample size divides the size as it is; Android rounds it down to a power of two,
            // so a sample of 3 gives 100/3 = 33 here and 100/2 = 50 on Android.
            var sample = Math.Max(1, opts?.InSampleSize ?? 1);
            if (opts != null) { opts.OutWidth = width / sample; opts.OutHeight = height / sample; }
            return opts != null && opts.InJustDecodeBounds ? null : new Bitmap(data, width / sample, height / sample);
        }

        static bool Size(byte[] d, out int width, out int height)
        {
            width = height = 0;
            if (d.Length > 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                width = d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19];
                height = d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23];
                return true;
            }
            if (d.Length > 10 && d[0] == 'G' && d[1] == 'I' && d[2] == 'F')
            {
                width = d[6] | d[7] << 8;
                height = d[8] | d[9] << 8;
                return true;
            }
            if (d.Length > 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                // Walk the JPEG segments up to a start-of-frame marker.
                var i = 2;
                while (i + 9 < d.Length && d[i] == 0xFF)
                {
                    var marker = d[i + 1];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        height = d[i + 5] << 8 | d[i + 6];
                        width = d[i + 7] << 8 | d[i + 8];
                        return true;
                    }
                    i += 2 + (d[i + 2] << 8 | d[i + 3]);
                }
            }
            return false;
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object { }

    /// <summary>An &lt;animation-list&gt; drawable; it only knows whether it runs.</summary>
    public class AnimationDrawable : Drawable
    {
        public bool IsRunning { get; private set; }
        public void Start() { IsRunning = true; }
        public void Stop() { IsRunning = false; }
    }
}
