/*
 * Holds a record's creation and modification dates and the users named with them, as read from
 * JSON; a missing date key leaves DateTime.MinValue.
 */
using Newtonsoft.Json;
using System;

namespace CyveNix.Core.Models.Persons
{
    public class SystemInfo
    {
        [JsonProperty("CreationDate")]
        public DateTime CreationDate { get; set; }

        [JsonProperty("ModificationDate")]
        public DateTime ModificationDate { get; set; }

        [JsonProperty("User")]
        public string User { get; set; }

        [JsonProperty("CreatedBy")]
        public string CreatedBy { get; set; }
    }
}
