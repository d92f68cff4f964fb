using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using CyveNix.Core;
using CyveNix.Core.Interfaces;

namespace CyveNix.Tests
{
    /// <summary>
    /// A platform service registered in Mvx for the rule tests: each method call is written to
    /// Calls; a member answers from Answers by its name (a Func gets the arguments), else its
    /// type's default.
    /// </summary>
    public class Fake : DispatchProxy
    {
        public static readonly List<string> Calls = new List<string>();
        public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

        public static void Register<T>() where T : class
        {
            Mvx.RegisterSingleton(Create<T, Fake>());
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (!method.IsSpecialName)
                lock (Calls) Calls.Add(method.Name + " " + string.Join("|", args.Select(a => a is string[] s ? string.Join(",", s) : a)));
            if (Answers.TryGetValue(method.Name, out var answer))
                return answer is Func<object[], object> f ? f(args) : answer;
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }

        /// <summary>Waits up to five seconds for the view models' unawaited loads.</summary>
        public static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++) await Task.Delay(10);
            Xunit.Assert.True(done());
        }

        /// <summary>
        /// Core.App's services on SQLite files in a new temp folder, behind a signed-in session,
        /// with the network as given.
        /// </summary>
        public static void Core(bool connected)
        {
            Calls.Clear();
            Answers.Clear();
            Answers["get_isAndroid"] = true;
            Answers["get_isConnected"] = connected;
            Answers["get_DocumentDiretory"] = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cyvenix-" + Guid.NewGuid().ToString("N"))).FullName;
            Answers["Renew"] = Task.FromResult(true);
            Answers["isLoggedIn"] = true;
            Register<IDevice>();
            Register<ISession>();
            Register<ISettings>();
            Register<IMessageDialog>();
            Register<ICommunicationLauncher>();
            Register<ITitleSetter>();
            Register<IMvxTrace>();
            Register<SQLite.Net.Interop.ISQLitePlatform>();
            new App().Initialize();
        }
    }
}
