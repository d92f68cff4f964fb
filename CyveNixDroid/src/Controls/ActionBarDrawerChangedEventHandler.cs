/*
 * Declares the handler signature for drawer events carrying ActionBarDrawerEventArgs.
 */
namespace CyveNix.Droid.Controls
{
    public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);
}
