// Stand-in for Android's menus (Android.Views.IMenu, IMenuItem, ISubMenu, IContextMenu,
// MenuInflater, the key codes) and MenuItemCompat: options menus read from
// Resources/menu/NAME.xml, context menus built by the app; the device prints the visible items
// and picks one with "menu ID" (see Android.Host.Screen).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Host;

namespace Android.Views
{
    /// <summary>
    /// Menus are plain item lists, filled from menu XML or by the app, which the device prints and
    /// picks from; order and group ids are not kept.
    /// </summary>
    public enum Keycode { Back = 4, Menu = 82 }

    public class KeyEvent : Java.Lang.Object { }

    [System.Flags]
    public enum GravityFlags { Left = 3, Right = 5, Start = 0x800003 }

    public interface IContextMenuContextMenuInfo { }

    public interface IMenuItem
    {
        int ItemId { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        bool IsVisible { get; }
        Drawable Icon { get; }
        Intent Intent { get; }
        ISubMenu SubMenu { get; }
        IContextMenuContextMenuInfo MenuInfo { get; }
        View ActionView { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetIntent(Intent intent);
        bool CollapseActionView();
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    public interface ISubMenu : IMenu { }

    public interface IContextMenu : IMenu
    {
        IContextMenu SetHeaderTitle(string title);
        IContextMenu SetHeaderIcon(int iconRes);
    }

    /// <summary>A menu's items in order; it also serves as submenu and context menu.</summary>
    public class Menu : Java.Lang.Object, IContextMenu, ISubMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        internal string HeaderTitle;
        internal IContextMenuContextMenuInfo Info;

        public IMenuItem FindItem(int id)
        {
            foreach (var item in Items)
            {
                if (item.ItemId == id) return item;
                var found = item.Sub?.FindItem(id);
                if (found != null) return found;
            }
            return null;
        }

        public IMenuItem GetItem(int index) { return Items[index]; }
        public int Size() { return Items.Count; }

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            // groupId and order are dropped, so items stay in insertion order where Android sorts
            // them by order.
            var item = new MenuItem(this) { ItemId = itemId, Title = title };
            Items.Add(item);
            return item;
        }

        public IContextMenu SetHeaderTitle(string title) { HeaderTitle = title; return this; }
        /// <summary>
        /// The icon is ignored; Android shows it in the header.
        /// </summary>
        public IContextMenu SetHeaderIcon(int iconRes) { return this; }

        /// <summary>The visible items (and visible items of their submenus), as the device prints them.</summary>
        internal IEnumerable<MenuItem> Visible()
        {
            foreach (var item in Items.Where(i => i.IsVisible))
            {
                if (item.Sub == null) yield return item;
                else foreach (var sub in item.Sub.Visible()) yield return sub;
            }
        }
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        readonly Menu _menu;
        internal MenuItem(Menu menu) { _menu = menu; }
        internal string Title;
        internal Menu Sub;

        public int ItemId { get; internal set; }
        public Java.Lang.ICharSequence TitleFormatted { get { return new Java.Lang.String(Title); } }
        public bool IsVisible { get; private set; } = true;
        public Drawable Icon { get; private set; }
        public Intent Intent { get; private set; }
        public ISubMenu SubMenu { get { return Sub; } }
        public IContextMenuContextMenuInfo MenuInfo { get { return _menu.Info; } }
        public View ActionView { get; internal set; }

        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetIcon(int iconRes) { Icon = Android.Content.Res.Resources.Instance.GetDrawable(iconRes); return this; }
        public IMenuItem SetIntent(Intent intent) { Intent = intent; return this; }
        /// <summary>
        /// Always returns true and collapses nothing; Android returns false when the item has no
        /// expanded action view.
        /// </summary>
        public bool CollapseActionView() { return true; }

        /// <summary>The id name, else the title.</summary>
        internal string Name { get { return (ItemId == 0 ? null : Layouts.NameOf("Id", ItemId)) ?? Title; } }
    }

    /// <summary>Reads Resources/menu/NAME.xml: item elements (android:id, android:title,
    /// app:actionViewClass) with nested menu elements for submenus.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        readonly Context _context;
        public MenuInflater(Context context) { _context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            var name = Layouts.NameOf("Menu", menuRes);
            Fill(XDocument.Load(Path.Combine(Handset.ResourcesDirectory, "menu", name + ".xml")).Root, (Menu)menu);
        }

        void Fill(XElement element, Menu menu)
        {
            foreach (var node in element.Elements())
            {
                // A group's own attributes, such as android:visible, are not applied to its items
                // as Android applies them.
                if (node.Name.LocalName == "group") { Fill(node, menu); continue; }
                if (node.Name.LocalName != "item") continue;
                var item = (MenuItem)menu.Add(0, Layouts.IdOf((string)node.Attribute(XName.Get("id", Layouts.AndroidNs))), 0,
                    Layouts.Text((string)node.Attribute(XName.Get("title", Layouts.AndroidNs))));
                var visible = (string)node.Attribute(XName.Get("visible", Layouts.AndroidNs));
                if (visible == "false") item.SetVisible(false);
                // android:icon is not read, so inflated items have no icon unless SetIcon is
                // called.
                var actionView = node.Attributes().FirstOrDefault(a => a.Name.LocalName == "actionViewClass")?.Value;
                if (actionView != null) item.ActionView = Layouts.CreateView(_context, actionView);
                var sub = node.Element("menu");
                if (sub != null) { item.Sub = new Menu(); Fill(sub, item.Sub); }
            }
        }
    }
}

namespace Android.Support.V4.View
{
    public static class MenuItemCompat
    {
        public static Android.Views.View GetActionView(Android.Views.IMenuItem item) { return item.ActionView; }
    }
}
