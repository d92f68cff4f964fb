// Part of the device stand-in (the user in front of the phone): prints the screen and performs
// the typed actions: show, tap ID, type ID TEXT, press N, back, network on|off.
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    public static class Screen
    {
        /// <summary>The top activity's title, its visible views, then the open dialogs.</summary>
        public static string Render()
        {
            var screen = new StringBuilder();
            UiLoop.Invoke(() =>
            {
                var top = Handset.Top;
                if (top == null) { screen.AppendLine("(no activity: the app is closed)"); return; }
                screen.AppendLine("== " + top.Title + " ==");
                top.ContentView?.Print(screen, 1);
                Dialog[] dialogs;
                lock (Handset.Dialogs) dialogs = Handset.Dialogs.ToArray();
                foreach (var dialog in dialogs)
                {
                    screen.AppendLine("dialog: " + dialog.TitleText);
                    if (!string.IsNullOrEmpty(dialog.Message)) screen.AppendLine("  " + dialog.Message);
                    dialog.View?.Print(screen, 2);
                    screen.AppendLine("  " + string.Join("  ", dialog.Buttons.Select((b, i) => "[" + (i + 1) + "] " + b.Key)));
                }
            });
            return screen.ToString();
        }

        /// <summary>Performs one action line, waits for the app to settle, and returns what printed.</summary>
        public static string Do(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            var error = parts.Length == 0 ? null : Perform(parts);
            UiLoop.Settle();
            return (error == null ? "" : "error: " + error + Environment.NewLine) + Handset.TakeLog() + Render();
        }

        static string Perform(string[] parts)
        {
            switch (parts[0])
            {
                case "show":
                    return null;
                case "network":
                    if (parts.Length < 2 || (parts[1] != "on" && parts[1] != "off")) return "network on|off";
                    Handset.NetworkOn = parts[1] == "on";
                    return null;
                case "back":
                    UiLoop.Invoke(() =>
                    {
                        var dialog = Handset.Dialogs.LastOrDefault();
                        if (dialog != null) { if (dialog.Cancelable) dialog.Dismiss(); }
                        else Handset.Top?.OnBackPressed();
                    });
                    return null;
                case "press":
                {
                    int number;
                    var dialog = Handset.Dialogs.LastOrDefault();
                    if (dialog == null) return "no dialog is open";
                    if (parts.Length < 2 || !int.TryParse(parts[1], out number) || number < 1 || number > dialog.Buttons.Count) return "no button " + (parts.Length < 2 ? "" : parts[1]);
                    UiLoop.Invoke(() => dialog.Press(number - 1));
                    return null;
                }
                case "tap":
                case "type":
                {
                    if (parts.Length < 2) return parts[0] + " needs an id";
                    string error = null;
                    UiLoop.Invoke(() =>
                    {
                        var view = Find(parts[1], out error);
                        if (view == null) return;
                        if (parts[0] == "tap") view.PerformClick();
                        else if (view is EditText text) text.Text = parts.Length > 2 ? parts[2] : "";
                        else error = parts[1] + " takes no text";
                    });
                    return error;
                }
                default:
                    return "unknown action " + parts[0];
            }
        }

        /// <summary>The visible view with that id name, in the open dialog or else the top activity.</summary>
        static View Find(string idName, out string error)
        {
            error = null;
            var id = Layouts.ValueOf("Id", idName);
            var dialog = Handset.Dialogs.LastOrDefault();
            var view = id == 0 ? null : dialog != null ? dialog.View?.FindViewById(id) : Handset.Top?.FindViewById(id);
            for (var v = view; v != null; v = v.Parent as View)
                if (v.Visibility != ViewStates.Visible) view = null;
            if (view == null) error = "no view " + idName + " on the screen";
            return view;
        }
    }
}
