/*
 * Kind of link from a customer: contact or contributor.
 */
namespace CyveNix.Core.Models.Persons {
    public enum CustomerLinkTyp {
        Contact,
        Contributor
    }
}
