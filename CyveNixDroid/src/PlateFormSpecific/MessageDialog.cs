/*
 * Shows Android alert dialogs, toasts and a text prompt for shared code. Every instance method
 * resolves the current top activity on each call, while the static SendMessage takes the activity
 * as a parameter. Callback methods report the chosen button through an Action, and ShowConfirm,
 * ShowChoice and ShowConfirmSync complete a TaskCompletionSource from the button handlers. Toast
 * and error methods move to the UI thread themselves; the other dialogs, except ShowConfirmSync,
 * are shown on the calling thread.
 */
namespace CyveNix.Droid.PlateFormSpecific
{
    using System;
    using System.Threading.Tasks;
    using Android.App;
    using Android.Content;
    using Android.Views;
    using Android.Widget;
    using MvvmCross.Platform;
    using MvvmCross.Platform.Droid.Platform;
    using CyveNix.Core.Interfaces;
    using CyveNix.Droid.Controls;

    public class MessageDialog : IMessageDialog
    {
        public static void SendMessage(Activity activity, string message, string title = null)
        {
            var builder = new AlertDialog.Builder(activity);
            // A null title shows as empty, and the OK button only closes the dialog.
            builder.SetTitle(title ?? string.Empty).SetMessage(message).SetPositiveButton(Resource.String.Ok,
                delegate { });

            builder.Create().Show();
        }

        public void SendMessage(string message, string title = null)
        {
            var builder = new AlertDialog.Builder(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity);
            builder.SetTitle(title ?? string.Empty).SetMessage(message).SetPositiveButton(Resource.String.Ok,
                delegate { });

            builder.Create().Show();
        }

        public void SendToast(string message)
        {
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            // Application.Context is used for the toast while the activity only supplies the UI
            // thread, so the call works from any thread.
            activity.RunOnUiThread(() => Toast.MakeText(Application.Context, message, ToastLength.Long).Show());
        }

        public void SendConfirmation(string message, string title, Action<bool> confirmationAction)
        {
            var builder = new AlertDialog.Builder(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity);


            // Each button reports its answer once. Closing this cancellable dialog with Back
            // leaves confirmationAction uncalled.
            builder.SetTitle(title ?? string.Empty).SetMessage(message)
                .SetPositiveButton(Resource.String.Ok,
                    delegate { confirmationAction(true); }).SetNegativeButton(Resource.String.Cancel,
                        delegate { confirmationAction(false); });

            builder.Create().Show();
        }

        public Task<bool> ShowConfirm(string message, string title, string OKButtonContent, string CancelButtonContent)
        {
            var tcs = new TaskCompletionSource<bool>();

            var builder = new AlertDialog.Builder(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity);
            // SetCancelable(false) removes Back and outside taps, so the task completes only
            // through one of the two buttons.
            builder.SetTitle(title).SetMessage(message).SetCancelable(false)
                .SetPositiveButton(OKButtonContent, (s, args) => tcs.SetResult(true))
                .SetNegativeButton(CancelButtonContent, (s, args) => tcs.SetResult(false));
            builder.Create().Show();

            return tcs.Task;
        }

        /// <summary>
        /// For a worker thread: the dialog is shown on the UI thread and the call blocks on Result
        /// until a button is pressed. On the UI thread the button handlers could never run, so
        /// the call is refused.
        /// </summary>
        public bool ShowConfirmSync(string message, string title, string OKButtonContent, string CancelButtonContent)
        {
            var tcs = new TaskCompletionSource<bool>();
            // MyLooper is null on a plain worker thread, so only the main thread itself fails this
            // check.
            if (Android.OS.Looper.MyLooper() == Android.OS.Looper.MainLooper)
                throw new InvalidOperationException("La confirmation synchrone ne peut pas attendre sur le thread de l'interface.");

            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            var builder = new AlertDialog.Builder(activity);
            builder.SetTitle(title).SetMessage(message).SetCancelable(false)
                .SetPositiveButton(OKButtonContent, (s, args) => tcs.SetResult(true))
                .SetNegativeButton(CancelButtonContent, (s, args) => tcs.SetResult(false));
            // Only creation and display are posted to the UI thread; the button handlers then
            // complete the task that Result below waits on.
            activity.RunOnUiThread(() => builder.Create().Show());

            return tcs.Task.Result;
        }

        public Task<int> ShowChoice(string message, string title, params string[] ButtonContent)
        {
            var tcs = new TaskCompletionSource<int>();

            var alert = new AlertDialog.Builder(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity);
            alert.SetTitle(title);
            alert.SetMessage(message);
            // Button indexes map as positive 0, neutral 1 and negative 2. ButtonContent needs at
            // least three entries or indexing throws IndexOutOfRangeException; any further entries
            // are ignored.
            alert.SetPositiveButton(ButtonContent[0], delegate { tcs.SetResult(0); });
            alert.SetNeutralButton(ButtonContent[1], delegate { tcs.SetResult(1); });
            alert.SetNegativeButton(ButtonContent[2], delegate { tcs.SetResult(2); });
            // This dialog stays cancellable. Dismissing it without pressing a button answers as
            // the third button does.
            alert.Show().CancelEvent += delegate { tcs.TrySetResult(2); };

            return tcs.Task;
        }

        public void SendError(Exception ex, string context)
        {
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            // Only the exception message is shown; the context argument is not used here.
            activity.RunOnUiThread(() => Toast.MakeText(Application.Context, ex.Message, ToastLength.Long).Show());
        }

        public void SendError(Exception ex, string context, string className)
        {
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            // The parts are joined with single spaces: className "Sync", context "Load" and
            // message "Timeout" show "Sync Load Timeout".
            activity.RunOnUiThread(() => Toast.MakeText(Application.Context, className + " " + context + " " + ex.Message, ToastLength.Long).Show());
        }

        public void AskForString(string message, string title, Action<string> returnString)
        {
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            AlertDialog.Builder alert = new AlertDialog.Builder(activity);
            alert.SetTitle(title ?? string.Empty);

            alert.SetMessage(message);
            // The text box comes from the KeyBoardPcView layout and is looked up by the
            // KeyBoardPcEditName id, so the layout must contain that id.
            View view = View.Inflate(activity, Resource.Layout.KeyBoardPcView, null);

            alert.SetView(view);

            EditText textBoxName = view.FindViewById<EditText>(Resource.Id.KeyBoardPcEditName);
            alert.SetCancelable(true);
            alert.SetNegativeButton(Resource.String.Cancel,
                        delegate { });
            alert.SetPositiveButton(Resource.String.Ok, delegate

            {
                // Blank input and Cancel both leave returnString uncalled; otherwise it gets the
                // trimmed text, so "  abc " yields "abc".
                if (!string.IsNullOrWhiteSpace(textBoxName.Text))
                    returnString(textBoxName.Text.Trim());
            });

            alert.Create().Show();
        }
    }
}
