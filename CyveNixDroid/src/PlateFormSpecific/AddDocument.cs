    using System;
    using System.IO;
    using System.Threading.Tasks;
    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.Net;
    using Android.Provider;
    using MvvmCross.Platform;
    using MvvmCross.Platform.Droid.Platform;
    using MvvmCross.Plugins.PictureChooser;
    using CyveNix.Core.Interfaces;
    using CyveNix.Droid.Helpers;
    using Thread = System.Threading.Thread;

    namespace CyveNix.Droid.PlateFormSpecific
    {
        /// <summary>
        /// Gets the document through the PictureChooser plugin (camera or gallery), keeps it with
        /// IFileSaver and gives its file URI, or null when the user cancels; reads its content and
        /// its thumbnail from the file.
        /// </summary>
        public class AddDocument : IAddDocument
        {
            private const int MaxPixelDimension = 1024;
            private const int PercentQuality = 90;
            private const int ThumbnailSize = 96;

            public Task<string> TakeAPicture()
            {
                return Choose(true);
            }

            public Task<string> Browse()
            {
                return Choose(false);
            }

            public Task<string> Browse(object sender)
            {
                return Browse();
            }

            public Task<byte[]> GetFileContent(string FileName)
            {
                return Task.Run(() => File.ReadAllBytes(FileName));
            }

            public Task<byte[]> GetFileThumbnail(string FileName)
            {
                return Task.Run(() => FileName.LoadAndResizeBitmap(ThumbnailSize, ThumbnailSize)?.GetBytes());
            }

            /// <summary>
            /// The plugin hands the picture as a stream, taken or picked: it is named by the time
            /// it came.
            /// </summary>
            private static Task<string> Choose(bool camera)
            {
                var result = new TaskCompletionSource<string>();
                Action<Stream> available = async stream =>
                {
                    var name = string.Format("IMG_{0:yyyyMMdd_HHmmss}.jpg", DateTime.Now);
                    var copy = new MemoryStream();
                    using (stream) stream.CopyTo(copy);
                    result.TrySetResult(new System.Uri(await Mvx.Resolve<IFileSaver>().SaveStreamToFile(copy, name)).AbsoluteUri);
                };
                var chooser = Mvx.Resolve<IMvxPictureChooserTask>();
                if (camera)
                    chooser.TakePicture(MaxPixelDimension, PercentQuality, available, () => result.TrySetResult(null));
                else
                    chooser.ChoosePictureFromLibrary(MaxPixelDimension, PercentQuality, available, () => result.TrySetResult(null));
                return result.Task;
            }
        }      
    }
