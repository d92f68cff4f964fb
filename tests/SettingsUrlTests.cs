using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Services;
using MvvmCross.Platform;
using Xunit;

namespace CyveNix.Tests
{
    [Collection("Mvx")]
    public class SettingsUrlTests
    {
        [Fact]
        public async Task The_service_calls_the_back_office_at_the_address_of_the_settings()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/office/");
            listener.Start();
            string asked = null;
            Task.Run(() =>
            {
                var context = listener.GetContext();
                asked = context.Request.RawUrl;
                var body = Encoding.UTF8.GetBytes("{\"Elements\":[{\"Code\":\"C1\",\"Name\":\"Martin\"}]}");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            Mvx.RegisterSingleton<ISettings>(new MemorySettings { ["ServiceBaseUrl"] = $"http://127.0.0.1:{port}/office/" });
            Mvx.RegisterSingleton<ISession>(new SignedIn());

            var found = await new CyveNixService().GetPersonElements("mar");

            Assert.Equal("Martin", found.Elements.Single().Name);
            Assert.Equal("/office/SearchManagement/SearchManagementService.svc/json/GetPersonElements?cryptedIxrirenId=ID1&text=mar", asked);
        }

        class MemorySettings : Dictionary<string, object>, ISettings
        {
            public T GetValue<T>(string key, T defaultValue = default, bool roaming = false) =>
                TryGetValue(key, out var value) ? (T)value : defaultValue;
            public bool AddOrUpdateValue<T>(string key, T value = default, bool roaming = false) { this[key] = value; return true; }
        }

        class SignedIn : ISession
        {
            public Task<bool> Login() => Task.FromResult(true);
            public bool isLoggedIn() => true;
            public Task<bool> Renew() => Task.FromResult(true);
            public void Logout() { }
            public string GetId() => "ID1";
            public string GetUserId() => "U1";
            public string GetAuthorizationHeader() => "T1";
            public void CloseDatabases() { }
            public void OpenDatabases() { }
        }
    }
}
