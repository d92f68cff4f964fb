/*
 * Image and download helpers in three classes. BitmapHelpers adds extensions that decode an image
 * file either sampled down or stretched to a size, and compress a Bitmap to JPEG bytes.
 * DownloadBytesProgress is an immutable snapshot of one download's byte counts. DownloadHelper has
 * two independent overloads, each with its own WebClient: one reads a URL's stream and returns the
 * byte count, the other saves the URL to a file and completes a task with a success flag; both
 * report progress to an optional IProgress.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Content.Res;
using Java.Nio;

namespace CyveNix.Droid.Helpers
{
    public static class BitmapHelpers
    {
        /// <summary>
        /// First pass with InJustDecodeBounds reads only the size without loading pixels; the
        /// second pass does the real decode, sampled down towards width by height.
        /// </summary>
        public static Bitmap LoadAndResizeBitmap(this string fileName, int width, int height)
        {
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            // With InJustDecodeBounds set this returns no bitmap; it only fills OutWidth and
            // OutHeight.
            BitmapFactory.DecodeFile(fileName, options);

            int outHeight = options.OutHeight;
            int outWidth = options.OutWidth;
            // An image that already fits is decoded whole; a larger one is sampled by the ratio of
            // its shorter side to the size asked.
            int inSampleSize = 1;
            if (outHeight > height || outWidth > width)
            {
                // Example: 4000x3000 into 800 by 600 is wider than high, so 3000 / 600 = 5. The
                // integer result can be 0 (1000x500 into 800 by 600 gives 500 / 600), which the
                // decoder treats like 1; a target width or height of 0 throws
                // DivideByZeroException here.
                inSampleSize = outWidth > outHeight ? outHeight / height : outWidth / width;
            }
            options.InSampleSize = inSampleSize;
            options.InJustDecodeBounds = false;
            return BitmapFactory.DecodeFile(fileName, options);
        }
        /// <summary>
        /// Stretches to exactly width by height, ignoring aspect ratio. The full-size original is
        /// recycled at once, unless it already has that size and is itself the result.
        /// </summary>
        public static Bitmap ResizeBitmap(this string fileName, int width, int height)
        {
            Bitmap originalImage = BitmapFactory.DecodeFile(fileName);
            Bitmap resizedImage = Bitmap.CreateScaledBitmap(originalImage, width, height, true);
            if (resizedImage != originalImage)
                originalImage.Recycle();
            return resizedImage;
        }
        public static byte[] GetBytes(this Bitmap photo)
        {
            using (var ms = new MemoryStream())
            {
                // JPEG quality 80 on a scale of 0 to 100.
                photo.Compress(Bitmap.CompressFormat.Jpeg, 80, ms);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Copies raw pixels into a heap ByteBuffer of ByteCount bytes and reads its backing array
        /// back through a direct JNI call to ByteBuffer.array(); null when the buffer exposes no
        /// array.
        /// </summary>
        private static byte[] copyToBuffer(Bitmap bitmap)
        {
            byte[] buffer;
            ByteBuffer byteBuffer = ByteBuffer.Allocate(bitmap.ByteCount);
            bitmap.CopyPixelsToBuffer(byteBuffer);
            // The copy advanced the buffer's position; Rewind sets it back to 0.
            byteBuffer.Rewind();
            if (byteBuffer.HasArray)
            {
                var methodId = Android.Runtime.JNIEnv.GetMethodID(Android.Runtime.JNIEnv.FindClass("java/nio/ByteBuffer"), "array", "()[B");
                var handle = Android.Runtime.JNIEnv.CallObjectMethod(byteBuffer.Handle, methodId);
                buffer = Android.Runtime.JNIEnv.GetArray<byte>(handle);
                Android.Runtime.JNIEnv.DeleteLocalRef(handle);
                return buffer;
            }
            return null;
        }
    }
}

namespace CyveNix.Droid.Helpers
{
    public class DownloadBytesProgress
    {
        public DownloadBytesProgress(string fileName, long bytesReceived, long totalBytes)
        {
            this.Filename = fileName;
            this.BytesReceived = bytesReceived;
            this.TotalBytes = totalBytes;
        }

        public long TotalBytes { get; private set; }

        public long BytesReceived { get; private set; }

        /// <summary>
        /// A fraction, not a percent: 2048 of 4096 bytes gives 0.5. A TotalBytes of 0 gives NaN or
        /// infinity instead of throwing.
        /// </summary>
        public float PercentComplete { get { return (float)BytesReceived / (float)TotalBytes; } }

        public string Filename { get; private set; }

        public bool IsFinished { get { return BytesReceived == TotalBytes; } }
    }
}

namespace CyveNix.Droid.Helpers
{
    using System.Net;
    using System.IO;
    using System;
    public class DownloadHelper
    {
        public static readonly int BufferSize = 4096;

        public static async Task<int> CreateDownloadTask(string urlToDownload, IProgress<DownloadBytesProgress> progessReporter)
        {
            int receivedBytes = 0;
            int totalBytes = 0;
            using (WebClient client = new WebClient())
            using (Stream stream = await client.OpenReadTaskAsync(urlToDownload))
            {
                // Each chunk overwrites the same buffer, so only the running count survives; a
                // report with the cumulative count follows each non-empty read.
                byte[] buffer = new byte[DownloadHelper.BufferSize];
                // A response without Content-Length passes null to Int32.Parse, which throws
                // ArgumentNullException.
                totalBytes = Int32.Parse(client.ResponseHeaders[HttpResponseHeader.ContentLength]);

                while (true)
                {
                    int bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length);

                    // A zero-byte read means the stream has ended.
                    if (bytesRead == 0)
                    {
                        await Task.Yield();
                        break;
                    }

                    receivedBytes += bytesRead;
                    if (progessReporter != null)
                    {
                        DownloadBytesProgress args = new DownloadBytesProgress(urlToDownload, receivedBytes, totalBytes);
                        progessReporter.Report(args);
                    }
                }
            }
           
            return receivedBytes;
        }
        /// <summary>
        /// The task completes with true on success and false when the download was cancelled or
        /// failed, not with an exception; a malformed URL throws from new Uri before any task is
        /// returned.
        /// </summary>
        public static Task<bool> CreateDownloadTask(string urlToDownload, string fileName, IProgress<DownloadBytesProgress> progessReporter)
        {
            WebClient client = new WebClient();

            var tsc = new TaskCompletionSource<bool>();
            client.DownloadFileCompleted += (sender, e) =>
            {
                bool success = !e.Cancelled && e.Error == null;
                // The client is disposed only here, so it stays alive for the whole download.
                client.Dispose();
                tsc.TrySetResult(success);
            };

            client.DownloadProgressChanged += (sender, e) =>
            {
                if (progessReporter != null)
                {
                    DownloadBytesProgress args = new DownloadBytesProgress(urlToDownload, e.BytesReceived, e.TotalBytesToReceive);
                    progessReporter.Report(args);
                }
            };

            // Both handlers are attached before the download starts, so no event can be missed.
            client.DownloadFileAsync(new Uri(urlToDownload), fileName);

            return tsc.Task;
        }
    }
}
