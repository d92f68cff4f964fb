// Part of the device stand-in (the user in front of the phone): prints the screen and performs
// the typed actions: show, tap ID [N] (the Nth view of that id, as a row's star),
// type ID TEXT, enter ID, item ID N (a list row, a spinner's
// row or an autocomplete's suggestion), hold ID N, menu ID|N, search TEXT (the action bar's search box),
// drawer [N], tab N, press N, back, network on|off. List positions count from 0, dialog buttons
// and context menu items from 1.
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    /// <summary>
    /// Turns typed action lines into calls on the app's views, menus and dialogs, and prints the
    /// screen as text. Do splits the line, Perform runs the action through UiLoop.Invoke and keeps
    /// an error text, then UiLoop.Settle runs, and the error, the drained event log and Render's
    /// screen come back together as one string. Find looks up a view by numeric id, then by name,
    /// in the last open dialog's view or else the top activity's content view. FindAll walks the
    /// view tree in order. Both count only views whose chain of parents all have Visibility set to
    /// Visible.
    /// </summary>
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
                var items = top.OptionsMenu?.Visible().Select(i => i.Name).Where(n => n != null).ToList();
                if (items != null && items.Count > 0) screen.AppendLine("menu: " + string.Join(", ", items));
                if (top.ContextMenu != null)
                    screen.AppendLine("context menu: " + top.ContextMenu.HeaderTitle + "  "
                        + string.Join("  ", top.ContextMenu.Items.Where(i => i.IsVisible).Select((i, n) => "[" + (n + 1) + "] " + i.Title)));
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
            // The split stops at three parts, so the text of a type action keeps its spaces: "type
            // name Ann Lee" gives ["type", "name", "Ann Lee"].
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
                        var top = Handset.Top;
                        if (dialog != null) { if (dialog.Cancelable) dialog.Cancel(); }
                        // An open context menu is closed by Back, and nothing else happens.
                        else if (top?.ContextMenu != null) { top.ContextMenu = null; top.ContextMenuOwner = null; }
                        else top?.OnBackPressed();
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
                case "enter":
                {
                    if (parts.Length < 2) return parts[0] + " needs an id";
                    string error = null;
                    UiLoop.Invoke(() =>
                    {
                        int row;
                        // Only "tap ID N" with a number takes this branch. It counts the visible
                        // views with that id name in tree order, from 0, so "tap star 2" clicks
                        // the third such view, for example a row's star.
                        var view = parts[0] == "tap" && parts.Length > 2 && int.TryParse(parts[2], out row)
                            ? FindAll<View>(Handset.Top?.ContentView).Where(v => Layouts.NameOf("Id", v.Id) == parts[1] && Visible(v)).ElementAtOrDefault(row)
                            : Find(parts[1], out error);
                        if (view == null) { error = error ?? "no view " + parts[1] + " " + parts[2] + " on the screen"; return; }
                        if (parts[0] == "tap") { if (view.Enabled) view.PerformClick(); else error = parts[1] + " is disabled"; }
                        else if (!(view is EditText text)) error = parts[1] + " takes no text";
                        else if (parts[0] == "type") text.Text = parts.Length > 2 ? parts[2] : "";
                        else text.PerformEditorAction();
                    });
                    return error;
                }
                case "item":
                case "hold":
                {
                    int position;
                    if (parts.Length < 3 || !int.TryParse(parts[2], out position)) return parts[0] + " ID N";
                    string error = null;
                    UiLoop.Invoke(() =>
                    {
                        var found = Find(parts[1], out error);
                        if (parts[0] == "item" && found is MvvmCross.Binding.Droid.Views.MvxAutoCompleteTextView completion)
                        {
                            if (position < 0 || position >= completion.SuggestionCount) error = "no suggestion " + position + " in " + parts[1];
                            else completion.PerformCompletion(position);
                            return;
                        }
                        var list = found as AdapterView;
                        if (list == null) { error = error ?? parts[1] + " is not a list"; return; }
                        if (position < 0 || position >= list.ChildCount) { error = "no item " + position + " in " + parts[1]; return; }
                        if (parts[0] == "item") list.PerformItemClick(position);
                        else if (!Handset.Top.OpenContextMenu(list, new AdapterView.AdapterContextMenuInfo(list.GetChildAt(position), position, position)))
                            error = parts[1] + " has no context menu";
                    });
                    return error;
                }
                case "menu":
                {
                    if (parts.Length < 2) return "menu ID";
                    string error = null;
                    UiLoop.Invoke(() =>
                    {
                        var top = Handset.Top;
                        int number;
                        if (top?.ContextMenu != null)
                        {
                            var items = top.ContextMenu.Items.Where(i => i.IsVisible).ToList();
                            var item = int.TryParse(parts[1], out number) && number >= 1 && number <= items.Count ? items[number - 1]
                                : items.FirstOrDefault(i => i.Name == string.Join(" ", parts.Skip(1)));
                            if (item == null) error = "no context menu item " + parts[1];
                            else top.SelectContextItem(item);
                            return;
                        }
                        var chosen = top?.OptionsMenu?.Visible().FirstOrDefault(i => i.Name == parts[1]);
                        if (chosen == null) error = "no menu item " + parts[1];
                        else top.SelectOptionsItem(chosen);
                    });
                    return error;
                }
                case "search":
                {
                    string error = null;
                    UiLoop.Invoke(() =>
                    {
                        var top = Handset.Top;
                        var box = top?.OptionsMenu?.Visible().Select(i => i.ActionView).OfType<Android.Support.V7.Widget.SearchView>().FirstOrDefault();
                        if (box != null) box.Submit(string.Join(" ", parts.Skip(1)));
                        // Else the phone's search key: the system search box sends the query to the
                        // activity (its own searchable) as a search intent.
                        else if (top != null && top.OnSearchRequested() && top.SearchOpen)
                        {
                            top.SearchOpen = false;
                            top.StartActivity(new Android.Content.Intent(top, top.GetType()).SetAction(Android.Content.Intent.ActionSearch)
                                .PutExtra(SearchManager.Query, string.Join(" ", parts.Skip(1))));
                        }
                        else error = "no search box in the action bar";
                    });
                    return error;
                }
                case "drawer":
                {
                    string error = null;
                    UiLoop.Invoke(() =>
                    {
                        var drawer = FindAll<Android.Support.V4.Widget.DrawerLayout>(Handset.Top?.ContentView).FirstOrDefault();
                        if (drawer == null) { error = "no drawer on the screen"; return; }
                        int position;
                        if (parts.Length < 2) { drawer.OpenDrawer(drawer.Drawer); return; }
                        var list = drawer.Drawer as AdapterView;
                        if (list == null || !int.TryParse(parts[1], out position) || position < 0 || position >= list.ChildCount) { error = "no drawer row " + parts[1]; return; }
                        drawer.OpenDrawer(drawer.Drawer);
                        list.PerformItemClick(position);
                    });
                    return error;
                }
                case "tab":
                {
                    int position;
                    if (parts.Length < 2 || !int.TryParse(parts[1], out position)) return "tab N";
                    string error = null;
                    UiLoop.Invoke(() =>
                    {
                        var tabs = FindAll<PagerSlidingTabStrip.PagerSlidingTabStrip>(Handset.Top?.ContentView).FirstOrDefault(t => Visible(t));
                        if (tabs == null) error = "no tabs on the screen";
                        else tabs.SetCurrentItem(position, false);
                    });
                    return error;
                }
                default:
                    return "unknown action " + parts[0];
            }
        }

        static bool Visible(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
                if (v.Visibility != ViewStates.Visible) return false;
            return true;
        }

        static System.Collections.Generic.IEnumerable<T> FindAll<T>(View root) where T : View
        {
            if (root is T match) yield return match;
            if (root is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    foreach (var found in FindAll<T>(group.GetChildAt(i))) yield return found;
        }

        /// <summary>The visible view with that id name, in the open dialog or else the top activity.</summary>
        static View Find(string idName, out string error)
        {
            error = null;
            var id = Layouts.ValueOf("Id", idName);
            var dialog = Handset.Dialogs.LastOrDefault();
            var root = dialog != null ? dialog.View : Handset.Top?.ContentView;
            var view = (id == 0 ? null : root?.FindViewById(id)) ?? root?.FindNamed(idName);
            if (view != null && !Visible(view)) view = null;
            if (view == null) error = "no view " + idName + " on the screen";
            return view;
        }
    }
}
