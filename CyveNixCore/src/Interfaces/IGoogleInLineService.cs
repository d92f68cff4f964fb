/*
 * Geocodes an address string asynchronously into a response RootObject.
 */
using CyveNix.Core.Services.Responses;
using System;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    public interface IGoogleInLineService {
        Task<RootObject> GeoCode(String gpsAdress);
    }
}
