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
    using Thread = System.Threading.Thread;

    namespace CyveNix.Droid.PlateFormSpecific
    {
        /// <summary>
        /// Placeholder: three methods throw NotImplementedException and two return a null Task, so
        /// awaiting those two throws NullReferenceException.
        /// </summary>
        public class AddDocument : IAddDocument
        {
            public Task<string> TakeAPicture()
            {
                throw new System.NotImplementedException();
            }

            public Task<string> Browse()
            {
                throw new System.NotImplementedException();
            }

            public Task<string> Browse(object sender)
            {
                throw new System.NotImplementedException();
            }

            public Task<byte[]> GetFileContent(string FileName)
            {
                return null;
            }

            public Task<byte[]> GetFileThumbnail(string FileName)
            {
             return null;   
            }
            
        }      
    }
