using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;

namespace CyveNix.Tests
{
    /// <summary>
    /// The back office replacement (stubs/BackOffice) started in-process on a free loopback port.
    /// </summary>
    public sealed class BackOfficeFixture : IDisposable
    {
        readonly WebApplication _app;

        /// <summary>Address of the service, ending with "/".</summary>
        public string BaseUrl { get; }

        public BackOfficeFixture()
        {
            _app = BackOfficeApp.Create(new[] { "--urls", "http://127.0.0.1:0" });
            _app.StartAsync().GetAwaiter().GetResult();
            BaseUrl = _app.Urls.First() + "/";
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)_app).Dispose();
        }
    }
}
