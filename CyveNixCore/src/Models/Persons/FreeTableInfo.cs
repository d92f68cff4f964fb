/*
 * Carries ten label-and-value string pairs from JSON, numbered 1 to 9 and A, and formats each pair
 * into one display string. Every FreeTableN getter passes its Field and Name through the shared
 * FormatFree helper on each read, so the display format is changed in that one method.
 */
using Newtonsoft.Json;

namespace CyveNix.Core.Models.Persons
{
    public class FreeTableInfo
    {
        [JsonProperty("FreeTable1Field")]
        public string FreeTable1Field { get; set; }

        [JsonProperty("FreeTable1Name")]
        public string FreeTable1Name { get; set; }

        [JsonProperty("FreeTable2Field")]
        public string FreeTable2Field { get; set; }

        [JsonProperty("FreeTable2Name")]
        public string FreeTable2Name { get; set; }

        [JsonProperty("FreeTable3Field")]
        public string FreeTable3Field { get; set; }

        [JsonProperty("FreeTable3Name")]
        public string FreeTable3Name { get; set; }

        [JsonProperty("FreeTable4Field")]
        public string FreeTable4Field { get; set; }

        [JsonProperty("FreeTable4Name")]
        public string FreeTable4Name { get; set; }

        [JsonProperty("FreeTable5Field")]
        public string FreeTable5Field { get; set; }

        [JsonProperty("FreeTable5Name")]
        public string FreeTable5Name { get; set; }

        [JsonProperty("FreeTable6Field")]
        public string FreeTable6Field { get; set; }

        [JsonProperty("FreeTable6Name")]
        public string FreeTable6Name { get; set; }

        [JsonProperty("FreeTable7Field")]
        public string FreeTable7Field { get; set; }

        [JsonProperty("FreeTable7Name")]
        public string FreeTable7Name { get; set; }

        [JsonProperty("FreeTable8Field")]
        public string FreeTable8Field { get; set; }

        [JsonProperty("FreeTable8Name")]
        public string FreeTable8Name { get; set; }

        [JsonProperty("FreeTable9Field")]
        public string FreeTable9Field { get; set; }

        [JsonProperty("FreeTable9Name")]
        public string FreeTable9Name { get; set; }

        [JsonProperty("FreeTableAField")]
        public string FreeTableAField { get; set; }

        [JsonProperty("FreeTableAName")]
        public string FreeTableAName { get; set; }

        /// <summary>
        /// Field is the label and value is the text after it. ("Color", "Red") gives "Color : Red",
        /// ("Color", null) gives "Color : ", (null, "Red") gives "Red", and two null or empty
        /// inputs give the empty string. It never returns null.
        /// </summary>
        static private string FormatFree(string field, string value)
        {
            string a = string.Empty;
            if (!string.IsNullOrEmpty(field))
            {
                // Assigns rather than appends, because a is still empty here; this starts the
                // result with the label.
                a = field + " : ";
            }
            if (!string.IsNullOrEmpty(value))
            {
                a += value;
            }
            return a;
        }

        /// <summary>
        /// These read-only getters have no JsonIgnore, so Newtonsoft also writes the formatted
        /// strings when serializing and ignores them when reading.
        /// </summary>
        public string FreeTable1 { get { return FormatFree(FreeTable1Field, FreeTable1Name); } }

        public string FreeTable2 { get { return FormatFree(FreeTable2Field, FreeTable2Name); } }

        public string FreeTable3 { get { return FormatFree(FreeTable3Field, FreeTable3Name); } }

        public string FreeTable4 { get { return FormatFree(FreeTable4Field, FreeTable4Name); } }

        public string FreeTable5 { get { return FormatFree(FreeTable5Field, FreeTable5Name); } }

        public string FreeTable6 { get { return FormatFree(FreeTable6Field, FreeTable6Name); } }

        public string FreeTable7 { get { return FormatFree(FreeTable7Field, FreeTable7Name); } }

        public string FreeTable8 { get { return FormatFree(FreeTable8Field, FreeTable8Name); } }

        public string FreeTable9 { get { return FormatFree(FreeTable9Field, FreeTable9Name); } }

        /// <summary>
        /// The tenth pair uses the suffix A instead of 10, in both the JSON keys and the property
        /// names.
        /// </summary>
        public string FreeTableA { get { return FormatFree(FreeTableAField, FreeTableAName); } }
    }
}
