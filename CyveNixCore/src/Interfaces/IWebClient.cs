/*
 * Performs a synchronous GET of a URL with header pairs and returns a string.
 */
using System.Collections.Generic;


namespace CyveNix.Core.Interfaces
{
    public interface IWebClient
    {
        string Get(string url, Dictionary<string, string> headers);
    }
}
