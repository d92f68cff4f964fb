/*
 * Geocodes a free-text address through the Google Geocoding API with French results. It uses the
 * authorised client and the JSON helper from ServiceBase.
 */
using CyveNix.Core.Interfaces;
using CyveNix.Core.Services.Responses;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using MvvmCross.Platform.Platform;

namespace CyveNix.Core.Services
{
    public class GoogleInLineServices : ServiceBase, IGoogleInLineService {
        readonly string _geoCodeAdress = "https://maps.googleapis.com/maps/api/geocode/json?address={0}&language=fr";

        public  async Task<RootObject> GeoCode(string gpsAdress)
        {
            var client = CreateClient();
            // Five-second limit; a timeout surfaces as an exception and ends in the catch below.
            client.Timeout = new TimeSpan(0,0,5);
            var url = string.Format(_geoCodeAdress, Uri.EscapeDataString(gpsAdress ?? string.Empty));
            try
            {
                var result = await client.GetStringAsync(url);
                return await DeserializeObjectAsync<RootObject>(result);
            }
            catch (Exception ex)
            {
                // Any failure, whether network, HTTP status or JSON, is logged and returned as
                // null, so callers must check for it.
                MvxTrace.Trace("GeoCode error : " + ex.Message);
                return null;
            }
        }
    }
}
