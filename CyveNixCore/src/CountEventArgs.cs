using System;

namespace CyveNix.Core
{
    /// <summary>
    /// Number of items a list holds after a load, whether the last page was reached, and an
    /// optional tag telling which list of a screen it is about.
    /// </summary>
    public class CountEventArgs : EventArgs
    {
        public CountEventArgs(int count, bool loadEnded, object tag = null)
        {
            Count = count;
            LoadEnded = loadEnded;
            Tag = tag;
        }

        public int Count { get; private set; }
        public bool LoadEnded { get; private set; }
        public object Tag { get; private set; }

        public static CountEventArgs Create(int count, bool loadEnded = true, object tag = null)
        {
            return new CountEventArgs(count, loadEnded, tag);
        }
    }
}
