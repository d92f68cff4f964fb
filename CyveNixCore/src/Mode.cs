/*
 * Tells whether an edit inserts a new item or updates an existing one.
 */
namespace CyveNix.Core
{
    public enum Mode
    {
        Insert,
        Update
    }
}
