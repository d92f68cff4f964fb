/*
 * User dialogs: plain messages and toasts, and confirmations and string prompts that answer
 * through callbacks. It also offers awaitable or synchronous confirmations with custom button
 * text, a choice among any number of buttons that returns an int, and error reports with context.
 */
using System;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    public interface IMessageDialog {
        void SendMessage(string message, string title = null);
        void SendToast(string message );
        void SendConfirmation(string message, string title, Action<bool> confirmationAction);
        void AskForString(string message, string title, Action<string> returnString);
        Task<bool> ShowConfirm(string message, string title, string OKButtonContent, string CancelButtonContent);
        Boolean ShowConfirmSync(string message, string title, string OKButtonContent, string CancelButtonContent);
        Task<int> ShowChoice(String message,String title,params String[] ButtonContent);
        void SendError(Exception ex,string context);
        void SendError(Exception ex, string context, string className);
    }
}
