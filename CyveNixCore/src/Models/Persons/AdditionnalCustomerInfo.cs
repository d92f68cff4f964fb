/*
 * Groups two nested JSON objects, free-table fields and resource fields, under one customer
 * record.
 */
using Newtonsoft.Json;

namespace CyveNix.Core.Models.Persons
{
    public class AdditionnalCustomerInfo
    {
        [JsonProperty("FreeTableInfo")]
        public FreeTableInfo FreeTableInfo { get; set; }
        
        [JsonProperty("ResourceInfo")]
        public ResourceInfo ResourceInfo { get; set; }
    }
}
