/*
 * Picks a file by camera or by browsing and returns its name as a string; that name is then used
 * to read the file's content or thumbnail bytes.
 */
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    public interface IAddDocument {
        Task<string> TakeAPicture();
        Task<string> Browse();
        Task<string> Browse(object sender);
        Task<byte[]> GetFileContent(string FileName);
        Task<byte[]> GetFileThumbnail(string FileName);

    }
}
