/*
 * Hands work to platform features: calls, SMS, maps, mail with an optional file name and text,
 * websites, Twitter links, and previews of a file, a URL or a DocumentId.
 */
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;


namespace CyveNix.Core.Interfaces {
    public interface ICommunicationLauncher {
        void LaunchCall(string phoneNumber, string name);
        void LaunchMap(string name, string tel, string adress);
        void LaunchMail(string mail);
        void LaunchMail(string mail, string fileName);
        void LaunchMail(string mail, string fileName, string text);
        void LaunchWebSite(string webSite);
        void LaunchPreview(string fileName);
        void LaunchPreviewURL(string fileName);
        /// <summary>
        /// Starts adding a document from a file URL string.
        /// </summary>
        void LaunchAddDocument(string urlFileName);
        void LaunchSMS(string phoneNumber);
        void LaunchPreview(DocumentId doc);
        void OpenTwitter(object sender,string link);
        void OpenTwitter(string sender);
    }
}
