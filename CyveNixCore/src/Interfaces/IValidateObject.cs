/*
 * Plays a favorite animation for a customer id, document id or assistant, and reports whether the
 * document is valid.
 */
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Persons;
using System;


namespace CyveNix.Core.Interfaces {
    public interface IValidateObject {
        void LaunchAnimationFavorite(CustomerId customerId);
        void LaunchAnimationFavorite(DocumentId documentId);
        void LaunchAnimationFavorite(Assistant assistant);
        Boolean IsDocumentValidate();
    }
}
