// Part of the device stand-in (what Android's system server keeps for the app): the data
// directory, the shared preferences, the network switch, the package facts read from the app's
// AndroidManifest.xml, the activity stack, the open dialogs and the lines printed for events
// (toasts, intents sent to other apps, errors).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Android.Host
{
    public static class Handset
    {
        static readonly StringBuilder Output = new StringBuilder();
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        /// <summary>Every intent sent to another app, as printed.</summary>
        public static readonly List<string> Intents = new List<string>();

        public static string DataDirectory { get; private set; }
        public static string ResourcesDirectory { get; private set; }
        public static Assembly AppAssembly { get; private set; }
        public static bool NetworkOn = true;
        /// <summary>The file the picture chooser and file picker return (--pick).</summary>
        public static string PickFile;

        public static string PackageName { get; private set; }
        public static string VersionName { get; private set; }
        public static string ApplicationLabel { get; private set; }

        public static Activity Top { get { lock (Activities) return Activities.LastOrDefault(); } }

        /// <summary>
        /// Prepares the phone for the app in <paramref name="app"/>: reads its manifest, points the
        /// data directory and writes the given shared preferences before anything runs.
        /// </summary>
        public static void Boot(Assembly app, string dataDirectory, IDictionary<string, string> prefs)
        {
            // A new boot forgets the screens of an earlier one in the same process.
            lock (Activities) Activities.Clear();
            lock (Dialogs) Dialogs.Clear();
            TakeLog();
            // Nor does the recorder of an earlier boot run on.
            Android.Media.MediaRecorder.Recording = false;
            NetworkOn = true;
            System.Net.Http.HttpClient.DefaultProxy = new NetworkOffline();
            MvvmCross.Droid.Views.MvxSplashScreenActivity.SetupDone = false;
            AppAssembly = app;
            DataDirectory = Directory.CreateDirectory(dataDirectory).FullName;
            // The app's private files folder, where Environment.SpecialFolder.Personal points
            // (.NET gives HOME/Documents for it, and "" while that folder does not exist).
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(DataDirectory, "files")).FullName);
            Directory.CreateDirectory(Path.Combine(DataDirectory, "files", "Documents"));
            var root = Path.GetDirectoryName(app.Location);
            ResourcesDirectory = Path.Combine(root, "Resources");
            var manifest = XDocument.Load(Path.Combine(root, "Properties", "AndroidManifest.xml")).Root;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            PackageName = (string)manifest.Attribute("package");
            VersionName = (string)manifest.Attribute(android + "versionName");
            ApplicationLabel = (string)manifest.Element("application")?.Attribute(android + "label");
            var edit = SharedPreferences.Default.Edit();
            foreach (var pref in prefs) edit.PutString(pref.Key, pref.Value);
            edit.Commit();
            UiLoop.Start();
        }

        public static void Log(string line)
        {
            lock (Output) Output.AppendLine(line);
        }

        /// <summary>The event lines printed since the last call.</summary>
        public static string TakeLog()
        {
            lock (Output)
            {
                var text = Output.ToString();
                Output.Clear();
                return text;
            }
        }

        /// <summary>Starts the activity marked MainLauncher = true in the app.</summary>
        public static void Launch()
        {
            var main = AppAssembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            StartActivity(new Intent(Application.Context, main));
        }

        public static void StartActivity(Intent intent)
        {
            if (intent.ComponentType != null && typeof(Activity).IsAssignableFrom(intent.ComponentType))
            {
                UiLoop.Post(() => Create(intent));
                return;
            }
            var line = "intent: " + intent.Describe();
            lock (Intents) Intents.Add(line);
            Log(line);
        }

        static void Create(Intent intent)
        {
            var below = Top;
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
            activity.Intent = intent;
            lock (Activities) Activities.Add(activity);
            below?.Pause();
            activity.Create();
            if (below != null && below.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                below.Finish();
        }

        /// <summary>The app's process ends: every activity goes without its lifecycle, dialogs close.</summary>
        public static void Kill()
        {
            lock (Activities) Activities.Clear();
            lock (Dialogs) Dialogs.Clear();
            Log("the app's process was killed");
        }

        /// <summary>Pops the activity and resumes the one below it, as Finish() does.</summary>
        public static void Finish(Activity activity)
        {
            UiLoop.Post(() =>
            {
                bool wasTop;
                lock (Activities)
                {
                    if (!Activities.Contains(activity)) return;
                    wasTop = Activities.Last() == activity;
                    Activities.Remove(activity);
                }
                activity.Destroy();
                if (wasTop) Top?.Restart();
            });
        }
    }
}
