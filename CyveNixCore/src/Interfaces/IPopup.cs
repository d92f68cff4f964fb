/*
 * Opens a popup for a customer id, document id, assistant, contributor, contact, task or any
 * object, each with an optional sender. It also closes the popup with a Boolean result, and IsOpen
 * tells whether a popup is showing.
 */
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Models.Tasks;
using System;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    public interface IPopup {
        Boolean IsOpen { get; }
        void GoPopup(CustomerId value, object sender = null);
        void GoPopup(DocumentId value, object sender = null);
        void GoPopup(Assistant value, object sender = null);
        void GoPopup(Contributor value, object sender = null);
        void GoPopup(Contact value, object sender = null);
        /// <summary>
        /// Because this object overload exists, values of any other type still compile and resolve
        /// here, while the typed overloads win for their exact types.
        /// </summary>
        void GoPopup(object value, object sender = null);
        void GoPopup(CyveNix.Core.Models.Tasks.Task value, object sender = null);
        Boolean ClosePopup();
    }
}
