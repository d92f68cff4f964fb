using System.ComponentModel;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;

namespace CyveNix.Core.ViewModels.Document
{
    /// <summary>
    /// Add document view model from file system.
    /// </summary>
    public class AddDocumentViewModelFromFileSystem : AddDocumentViewModelBase, IDocumentViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddDocumentViewModelFromFileSystem"/> class.
        /// </summary>
        public AddDocumentViewModelFromFileSystem()
        {
            // The file-system variant starts with IsImage false.
            this.IsImage = false;
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // This explicit event forwards subscriptions to the inherited PropertyChanged event,
            // so handlers added through the interface get the same notifications.
            add
            {
                this.PropertyChanged += value;
            }

            remove
            {
                this.PropertyChanged -= value;
            }
        }
    }
}
