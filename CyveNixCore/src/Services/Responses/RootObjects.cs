/*
 * Envelopes for the JSON answers of the back-office services: each class wraps the one object or
 * list a call returns under a property whose name is the JSON key. Tree levels arrive as
 * DocumentTree lists, document pages as DocumentId lists and searches as ItemSearch or
 * DocumentItemSearch lists.
 */
using System.Collections.Generic;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Persons;

namespace CyveNix.Core.Services.Responses
{
    // JSON answers of the back-office services, one envelope per call.

    public class CustomersRootObject { public List<CustomerId> CustomerIds { get; set; } }

    /// <summary>
    /// The full record of one customer, unlike the light CustomerId rows of the list answer.
    /// </summary>
    public class CustomerRootObject { public Customer Customer { get; set; } }

    public class CustomerContactsRootObject { public List<Contact> Contacts { get; set; } }

    public class CustomerContributorsRootObject { public List<Contributor> Contributors { get; set; } }

    public class CustomerContactRootObject { public Contact Contact { get; set; } }

    public class YearBookContactRootObject { public Contact Contact { get; set; } }

    /// <summary>
    /// The list's name is spelt Assisants, in the JSON too.
    /// </summary>
    public class AssistantsRootObject { public List<Assistant> Assisants { get; set; } }

    public class DocumentRootObject { public Document Document { get; set; } }

    /// <summary>
    /// Read by the tree-only document load; a reply longer than one page rebuilds the list instead
    /// of appending to it.
    /// </summary>
    public class DocumentByTreeRootObject { public List<DocumentId> DocumentIds { get; set; } }

    public class DocumentByTreeByDossierRootObject { public List<DocumentId> DocumentIds { get; set; } }

    public class CupboardsByLevelRootObject { public List<DocumentTree> DocumentTrees { get; set; } }

    public class WorkbookFromCupboardRootObject { public List<DocumentTree> DocumentTrees { get; set; } }

    public class InsetFromWorkbookRootObject { public List<DocumentTree> DocumentTrees { get; set; } }

    /// <summary>
    /// Named through Models.Dossier because no using brings that namespace in.
    /// </summary>
    public class DossierRootObject { public List<Models.Dossier.Dossier> Dossiers { get; set; } }

    public class ItemSearchRootObject { public List<ItemSearch> Elements { get; set; } }

    public class DocumentItemSearchRootObject { public List<DocumentItemSearch> DocumentItemSearches { get; set; } }

    /// <summary>
    /// Answer of the geocoding service; no field of it is read.
    /// </summary>
    public class RootObject { }
}
