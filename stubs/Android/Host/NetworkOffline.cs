// Part of the device stand-in (the phone's radio): while the network is switched off
// ("network off"), every HTTP request of the app fails to connect, as on a phone with no network.
// It is the process's default proxy: when off, requests go to a loopback port where nothing listens.
using System;
using System.Net;

namespace Android.Host
{
    sealed class NetworkOffline : IWebProxy
    {
        static readonly Uri Nowhere = new Uri("http://127.0.0.1:1/");

        public ICredentials Credentials { get; set; }

        public Uri GetProxy(Uri destination) { return Nowhere; }

        public bool IsBypassed(Uri host) { return Handset.NetworkOn; }
    }
}
