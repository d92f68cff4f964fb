using System.IO;
using MvvmCross.Platform;

namespace CyveNix.Core
{
    /// <summary>
    /// Where the local SQLite files live: the device's documents folder.
    /// </summary>
    public static class PathFinder
    {
        public static string FindPath(string dbFileName)
        {
            return Path.Combine(Mvx.Resolve<IDevice>().DocumentDiretory, dbFileName);
        }
    }
}
