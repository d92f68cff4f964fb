/*
 * Which customer links a view lists: all, contacts, or clvtIntervenant.
 */
namespace CyveNix.Core.ViewModels.Customers {
    public enum CustomerLinkViewType {
        clvtAll,
        clvtContact,
        clvtIntervenant
    }
}
