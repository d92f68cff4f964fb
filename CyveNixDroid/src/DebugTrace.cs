using System.Diagnostics;
using MvvmCross.Platform.Platform;

namespace CyveNix.Droid
{
    /// <summary>
    /// MvvmCross trace written to the debug output as "tag:level:message".
    /// </summary>
    public class DebugTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, string message)
        {
            Debug.WriteLine(tag + ":" + level + ":" + message);
        }
    }
}
