/*
 * Shows and hides a progress window, sets its progress and text, and raises an event on
 * cancellation.
 */
using System;


namespace CyveNix.Core {
    public interface ILoadingWindow {
        void Show();
        void Hide();
        void SetProgress(float f);
        void SetText(string text);

        event EventHandler CanceledEvent;
    }
}
