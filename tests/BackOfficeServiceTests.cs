using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using CyveNix.Core;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using MvvmCross.Platform;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>
    /// The core's own CyveNixService and LoginService, as Core.App registers them, against the back
    /// office replacement. Mvx's container is global, so this runs alone.
    /// </summary>
    [CollectionDefinition(nameof(BackOfficeServiceTests), DisableParallelization = true)]
    [Collection(nameof(BackOfficeServiceTests))]
    public class BackOfficeServiceTests : IClassFixture<BackOfficeFixture>
    {
        readonly TestSession _session = new TestSession();

        public BackOfficeServiceTests(BackOfficeFixture backOffice)
        {
            var settings = new MemorySettings();
            settings.AddOrUpdateValue("ServiceBaseUrl", backOffice.BaseUrl);
            settings.AddOrUpdateValue("LoginBaseUrl", backOffice.BaseUrl);
            Mvx.RegisterSingleton<ISettings>(settings);
            Mvx.RegisterSingleton<IDevice>(new TestDevice());
            Mvx.RegisterSingleton<ISession>(_session);
            Mvx.RegisterSingleton<SQLite.Net.Interop.ISQLitePlatform>(new TestPlatform());
            new CyveNix.Core.App().Initialize();
        }

        [Fact]
        public async Task Signs_in_pages_the_customers_and_reads_an_upload_back()
        {
            var login = await Mvx.Resolve<ILoginService>().GetLogin("mdupont", "Compta2024", "CABINET");
            _session.Id = login.CryptedIxrirenId;
            _session.Token = login.AccessToken;
            Assert.Equal("Marie Dupont", login.UserName);

            var service = Mvx.Resolve<ICyveNixService>();
            var first = (await service.FindDossiers(0, 20)).CustomerIds;
            var second = (await service.FindDossiers(1, 20)).CustomerIds;
            Assert.Equal(20, first.Count);
            Assert.NotEmpty(second);
            Assert.Empty(first.Select(c => c.CustomerCode).Intersect(second.Select(c => c.CustomerCode)));

            var content = new byte[] { 0, 1, 2, 250, 255 };
            Assert.True(await service.AddNewDocument(new DocumentDTO
            {
                FileName = "scan.pdf", Code = "A10101", Tree = "A", NumDossier = "01003",
                FileModificationDate = DateTime.Now, Content = content, Thumbnail = new byte[] { 7 }
            }, CancellationToken.None));
            var listed = await service.GetAllDocumentsByTreeByDossierByPage("01003", "A ", 0, 20, CancellationToken.None);
            var uploaded = listed.DocumentIds.Single(d => d.FileName == "scan.pdf");
            Assert.Equal(content, (await service.GetFile(new Guid(uploaded.Guid))).ToArray());
        }

        [Fact]
        public async Task A_wrong_password_is_refused()
        {
            await Assert.ThrowsAsync<HttpRequestException>(() => Mvx.Resolve<ILoginService>().GetLogin("mdupont", "compta2024", "CABINET"));
        }

        class TestSession : ISession
        {
            public string Id, Token;
            public Task<bool> Login() => Task.FromResult(false);
            public bool isLoggedIn() => Id != null;
            public Task<bool> Renew() => Task.FromResult(Id != null);
            public void Logout() => Id = Token = null;
            public string GetId() => Id;
            public string GetUserId() => null;
            public string GetAuthorizationHeader() => Token;
            public void CloseDatabases() { }
            public void OpenDatabases() { }
        }

        class TestPlatform : SQLite.Net.Interop.ISQLitePlatform { }

        class TestDevice : IDevice
        {
            static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cyvenix-" + Guid.NewGuid().ToString("N"))).FullName;
            public bool isAndroid => true;
            public bool isIOs => false;
            public bool isWindowsPhone => false;
            public bool isConnected => true;
            public bool isConnectedOverWifi => true;
            public bool isLargeScreen => false;
            public string ApplicationVersion => "1.0";
            public bool CanSendText => false;
            public bool CanSendMail => false;
            public bool CanPhone => false;
            public string DocumentDiretory => Folder;
        }

        class MemorySettings : ISettings
        {
            readonly Dictionary<string, object> _values = new Dictionary<string, object>();
            public T GetValue<T>(string key, T defaultValue = default(T), bool roaming = false) =>
                _values.TryGetValue(key, out var value) ? (T)value : defaultValue;
            public bool AddOrUpdateValue<T>(string key, T value = default(T), bool roaming = false)
            {
                _values[key] = value;
                return true;
            }
        }
    }
}
