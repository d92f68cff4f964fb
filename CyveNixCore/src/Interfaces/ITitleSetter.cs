/*
 * Sets the action bar title and exposes the last title that was set.
 */
namespace CyveNix.Core.Interfaces
{
    public interface ITitleSetter
    {
        void SetActionBarTitle(string title);

        string GetLastTitle { get; }
    }
}
