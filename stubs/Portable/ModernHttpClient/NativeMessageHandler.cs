// Stands in for ModernHttpClient's NativeMessageHandler: an HttpClientHandler that reports to the
// callback registered for a request how much of its response has been read.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
    public delegate void ProgressDelegate(long bytes, long totalBytes, long totalBytesExpected);

    public class NativeMessageHandler : HttpClientHandler
    {
        readonly Dictionary<HttpRequestMessage, ProgressDelegate> _progress = new Dictionary<HttpRequestMessage, ProgressDelegate>();

        public void RegisterForProgress(HttpRequestMessage request, ProgressDelegate callback)
        {
            lock (_progress)
                _progress[request] = callback;
        }

        /// <summary>A registered request's response is read whole here, then reported once.</summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken);
            ProgressDelegate callback;
            lock (_progress)
            {
                if (_progress.TryGetValue(request, out callback))
                    _progress.Remove(request);
            }
            if (callback != null)
            {
                var body = await response.Content.ReadAsByteArrayAsync();
                callback(body.Length, body.Length, response.Content.Headers.ContentLength ?? body.Length);
            }
            return response;
        }
    }
}
