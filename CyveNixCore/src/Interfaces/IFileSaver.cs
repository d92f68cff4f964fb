/*
 * Saves a stream under a file name and returns a string, derives local file names from a
 * DocumentId or from a guid and a name, removes files, and tests whether a file is temporary.
 */
using CyveNix.Core.Models.Documents;
using System;
using System.IO;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    public interface IFileSaver {
        Task<string> SaveStreamToFile(Stream content, string filename);
        Task<string> LocalFileName(DocumentId doc);
        Task<string> LocalFileName(String docGuid,String docFileName);
        Task RemoveFile(string docUrl);
        Boolean IsTempFile(string docUrl);
        Task<string> FileExists(string docUrl);
    }
}
