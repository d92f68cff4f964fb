/*
 * Navigation for the app: methods open the customers, documents, collaborators, notepad, home and
 * about screens and log out. Five of these screens also have ICommand properties for binding. The
 * GoAdddocument overloads start adding a document from the camera or from the file system. They
 * can start from a customer, a URL, an existing document, or a customer id together with a URL.
 */
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Persons;
using System.Windows.Input;


namespace CyveNix.Core.Interfaces {
    public interface ICommandLauncher {
        void GoToCustomers();
        void GoToDocuments();
        void GoToCollaborators();
        void GoToNotePad();
        void GoToHome();
        void Logout();
        void GoToAbout();
        ICommand GoToCustomersCommand { get; }
        ICommand GoToDocumentsCommand { get; }
        ICommand GoToCollaboratorsCommand { get; }
        ICommand GoToNotePadCommand { get; }
        ICommand GoToHomeCommand { get; }

        void GoAdddocumentFromCamera(Customer customer);
        void GoAdddocumentFromCamera(string url);
        void GoAdddocumentFromCamera(Document doc);
        void GoAdddocumentFromFileSystem(Customer customerin);
        void GoAdddocumentFromFileSystem(string urlin);
        void GoAdddocumentFromFileSystem(Document docin,string urlin);
        void GoAdddocumentFromFileSystem(CustomerId customerin, string urlin);
        void GoAdddocumentFromFileSystem(Document docin);
    }
}
