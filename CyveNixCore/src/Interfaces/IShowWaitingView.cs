/*
 * Shows and hides a waiting view while work is in progress.
 */
namespace CyveNix.Core.Interfaces {
    public interface IShowWaitingView {
        void Show();
        void Hide();
    }
}
