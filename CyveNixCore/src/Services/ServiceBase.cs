/*
 * Base for HTTP services: it builds HttpClient instances that can carry the session's bearer
 * token, and it deserialises JSON off the calling thread. It also owns a native message handler,
 * and Register attaches that handler's progress callbacks to a request.
 */
using CyveNix.Core.Interfaces;
using ModernHttpClient;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using Newtonsoft.Json;

namespace CyveNix.Core.Services
{
    public class ServiceBase
    {
        public NativeMessageHandler MessageHandler;

        public ServiceBase()
        {
            MessageHandler = new NativeMessageHandler();
        }

        public void Register(HttpRequestMessage request)
        {
            // Progress for this request goes to HandleUploadProgress, which only traces the
            // running total against the expected size.
            MessageHandler.RegisterForProgress(request, HandleUploadProgress);
        }

        private void HandleUploadProgress(long bytes, long totalBytes, long totalBytesExpected)
        {
            MvxTrace.Trace("Progress {0}/{1}", totalBytes, totalBytesExpected);
        }

        protected HttpClient CreateClient()
        {
            // Built with the default handler, not MessageHandler.
            var httpClient = new HttpClient ();
            var session = Mvx.Resolve<ISession> ();
			if (session != null) {
				var accessToken = session.GetAuthorizationHeader ();
				// The Authorization header is set only when a session resolves and gives a
				// non-empty token; otherwise requests go without it.
				if (!string.IsNullOrEmpty (accessToken)) {
					httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue ("bearer", accessToken);
				}
			}
			return httpClient;
        }

        protected HttpClient CreateClientNoHandler()
        {
            return new HttpClient ();
        }

        protected Task<T> DeserializeObjectAsync<T>(String value)
        {
			return Task.Factory.StartNew<T> (() => JsonConvert.DeserializeObject<T> (value));
        }
    }
}
