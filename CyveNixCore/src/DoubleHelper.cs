using System;

namespace CyveNix.Core
{
    public static class DoubleHelper
    {
        /// <summary>
        /// Audio length as minutes and seconds, e.g. 75.4 gives "01:15".
        /// </summary>
        public static string FormatSeconds(double seconds)
        {
            var time = TimeSpan.FromSeconds(seconds);
            return string.Format("{0:00}:{1:00}", (int)time.TotalMinutes, time.Seconds);
        }
    }
}
