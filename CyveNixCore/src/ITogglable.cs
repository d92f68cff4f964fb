/*
 * Toggles an object and gives the label text for that toggle.
 */
using System;


namespace CyveNix.Core
{
    public interface ITogglable
    {
        void Toggle(object obj);
        String GetToggleText(object obj);
    }
}
