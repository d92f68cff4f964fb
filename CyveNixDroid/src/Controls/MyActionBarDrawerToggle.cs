/*
 * Turns the drawer toggle's open and close callbacks into two events: each callback first raises
 * its event with the drawer view, then runs the base toggle behaviour.
 */
using Android.App;
using Android.Support.V4.App;
using Android.Support.V4.Widget;

namespace CyveNix.Droid.Controls
{
    /// <summary>
    /// Drawer toggle that raises DrawerOpened and DrawerClosed, so the activity can update its
    /// title and menu.
    /// </summary>
    public class MyActionBarDrawerToggle : ActionBarDrawerToggle
    {
        public MyActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : base(activity, drawerLayout, drawerImageRes, openDrawerContentDescRes, closeDrawerContentDescRes)
        {
        }

        public event ActionBarDrawerChangedEventHandler DrawerClosed;
        public event ActionBarDrawerChangedEventHandler DrawerOpened;

        public override void OnDrawerClosed(Android.Views.View drawerView)
        {
            // With no subscriber the raise is skipped; an exception from a handler stops the base
            // call below.
            DrawerClosed?.Invoke(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
            base.OnDrawerClosed(drawerView);
        }

        public override void OnDrawerOpened(Android.Views.View drawerView)
        {
            // Same order as on closing: handlers see the drawer before the base toggle reacts.
            DrawerOpened?.Invoke(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
            base.OnDrawerOpened(drawerView);
        }
    }

    /// <summary>
    /// Carries the view that opened or closed, so one handler can serve several drawers.
    /// </summary>
    public class ActionBarDrawerEventArgs : System.EventArgs
    {
        public Android.Views.View DrawerView { get; set; }
    }
}
