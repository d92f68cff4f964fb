// The device program's phone (no Android counterpart): boots the Android stand-in for the app,
// launches its MainLauncher activity and performs the user's actions, returning what the screen
// printed. Program.cs drives it from standard input; the tests drive it in-process.
using System.Collections.Generic;
using System.IO;
using Android.Host;

namespace Device
{
    public static class Phone
    {
        /// <summary>
        /// Writes the shared preferences, launches the app and returns the first screen. The data
        /// directory holds the app's files and preferences (a new temporary folder when null).
        /// </summary>
        public static string Start(IDictionary<string, string> prefs, string dataDirectory = null, string pickFile = null)
        {
            dataDirectory = dataDirectory ?? Path.Combine(Path.GetTempPath(), "cyvenix-device-" + Path.GetRandomFileName());
            Handset.Boot(typeof(CyveNix.Droid.Setup).Assembly, dataDirectory, prefs);
            Handset.PickFile = pickFile;
            Handset.Launch();
            return Do("show");
        }

        /// <summary>One action: show, tap ID, type ID TEXT, press N, back, network on|off.</summary>
        public static string Do(string action)
        {
            return Screen.Do(action);
        }
    }
}
