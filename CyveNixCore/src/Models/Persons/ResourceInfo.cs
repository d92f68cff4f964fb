/*
 * Carries three label-and-value pairs from JSON and formats each with its own copy of the
 * FormatFree helper also found in FreeTableInfo.
 */
using Newtonsoft.Json;

namespace CyveNix.Core.Models.Persons
{
    public class ResourceInfo
    {
        [JsonProperty("Resource1Field")]
        public string Resource1Field { get; set; }

        [JsonProperty("Resource1Name")]
        public string Resource1Name { get; set; }

        [JsonProperty("Resource2Field")]
        public string Resource2Field { get; set; }

        [JsonProperty("Resource2Name")]
        public string Resource2Name { get; set; }

        [JsonProperty("Resource3Field")]
        public string Resource3Field { get; set; }

        [JsonProperty("Resource3Name")]
        public string Resource3Name { get; set; }

        /// <summary>
        /// ("Site", "North") gives "Site : North", a label alone keeps the trailing " : ", a value
        /// alone is returned as is, and two empty inputs give "".
        /// </summary>
        static private string FormatFree(string field, string value)
        {
            string a = string.Empty;
            if (!string.IsNullOrEmpty(field))
            {
                a = field + " : ";
            }
            if (!string.IsNullOrEmpty(value))
            {
                a += value;
            }
            return a;
        }

        /// <summary>
        /// As in FreeTableInfo, these getters have no JsonIgnore, so they are written when
        /// serializing.
        /// </summary>
        public string Resource1
        { get { return FormatFree(Resource1Field, Resource1Name); } }

        public string Resource2
        { get { return FormatFree(Resource2Field, Resource2Name); } }

        public string Resource3 { get { return FormatFree(Resource3Field, Resource3Name); } }
    }
}
