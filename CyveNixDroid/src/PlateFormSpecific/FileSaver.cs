using System;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Interfaces;

using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Provider;
using CyveNix.Core.Models.Persons;
using Android.OS;
using Java.IO;
using Android.Database;
using Android.Webkit;
using Android.Graphics;
using Android.App;
using File = Java.IO.File;

namespace CyveNix.Droid.PlateFormSpecific
{
    public class FileSaver : IFileSaver
    {
        #region Private Methods
        /// <summary>
        /// A bare file name goes under Pictures/GedDoc; a full path (such as LocalFileName gives) is
        /// written where it points. The stream is disposed after copying, so callers must not reuse it.
        /// </summary>
        private Task<string> SaveStreamToFile(MemoryStream content, string filename)
        {
            return Task.Run(() =>
            {
                // The folder is created on demand, and Mkdirs also creates any missing parent
                // folders.
                File fileStorageDirectory = new File(Android.OS.Environment.GetExternalStoragePublicDirectory(
                    Android.OS.Environment.DirectoryPictures), "GedDoc");
                if (!fileStorageDirectory.Exists())
                {
                    fileStorageDirectory.Mkdirs();
                }
                // FileMode.Create replaces an existing file of the same name instead of failing.
                using ( MemoryStream mStream = content)
                using ( var fileStream = new FileStream(System.IO.Path.Combine(fileStorageDirectory.AbsolutePath, filename), FileMode.Create, FileAccess.Write) )
                {
                    // Rewinding makes the whole buffer get written even when the caller left the
                    // position at the end after filling it.
                    mStream.Position = 0;
                    int byteRead;
                    byte[] copyBuffer = new byte[4];
                    // Copies chunk by chunk until Read returns 0 at the end of the stream.
                    while ((byteRead = mStream.Read(copyBuffer, 0, copyBuffer.Length)) > 0)
                    {
                        fileStream.Write(copyBuffer, 0, byteRead);
                    }
                }
                return System.IO.Path.Combine(fileStorageDirectory.AbsolutePath, filename);
            });
        }
        #endregion

        #region IFileSaver Members

        public Task<string> SaveStreamToFile(Stream content, string filename)
        {
            // A stream that is not a MemoryStream is copied into one first; like the saved stream,
            // it is disposed.
            var memoryStream = content as MemoryStream;
            if (memoryStream == null)
            {
                memoryStream = new MemoryStream();
                // The source is read from its current position and disposed once copied.
                using (content) content.CopyTo(memoryStream);
            }
            return SaveStreamToFile(memoryStream, filename);
        }

        public Task<string> LocalFileName(Document doc)
        {
            return Task.Run(() =>
            {
                // Example: doc.Id "a1" and FileName "x.pdf" give <Downloads>/a1/x.pdf; the a1
                // folder is created if missing, but the file itself is not.
                var docDirectory = new File(System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath, doc.Id));
                if (!docDirectory.Exists())
                {
                    docDirectory.Mkdirs();
                }
                return System.IO.Path.Combine(docDirectory.AbsolutePath, doc.FileName);
            });

        }

        public Task<string> LocalFileName(DocumentId doc)
        {
            return Task.Run(() =>
            {
                // Same layout keyed by Guid instead of Id, so a DocumentId and a Document map to
                // the same path only when Guid equals Id.
                var docDirectory = new File(System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath, doc.Guid));
                if (!docDirectory.Exists())
                {
                    docDirectory.Mkdirs();
                }
                return System.IO.Path.Combine(docDirectory.AbsolutePath, doc.FileName);
            });
        }

        public Task<string> LocalFileName(string docGuid,string docFileName)
        {
            return Task.Run(() =>
            {
                var docDirectory = new File(System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath, docGuid));
                if (!docDirectory.Exists())
                {
                    docDirectory.Mkdirs();
                }
                return System.IO.Path.Combine(docDirectory.AbsolutePath, docFileName);
            });
        }

        public Task RemoveFile(string docUrl)
        {
            return Task.Run(() =>
            {
                //remove local file
                var fileToDelete = new Java.IO.File(docUrl);
                // The boolean result of Delete is discarded, so a missing or undeletable file
                // still completes the task without error.
                fileToDelete.Delete();
                return;
            });
        }

        public Task<string> FileExists(string docUrl)
        {
            return Task.Run(() =>
            {
                var fileExists = new Java.IO.File(docUrl);
                // Returns the absolute form of the given path when it exists, so callers can use
                // the result both as a test and as the path.
                if (fileExists.Exists())
                    return fileExists.AbsolutePath;
                else
                    return null;
            });
        }

        public bool IsTempFile(string docUrl)
        {
            // Always false here; no path is treated as temporary.
            return false;

        }

        #endregion
    }
}
