/*
 * Starts a person search from the given query text.
 */
namespace CyveNix.Core.Interfaces {
    public interface ISearchInView {
        void LaunchPersonSearch(string query);
    }
}
