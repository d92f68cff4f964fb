/*
 * Holds a person's tax and payment settings from JSON, with most coded values paired with a
 * Wording string; it builds no values of its own.
 */
using Newtonsoft.Json;
using System;

namespace CyveNix.Core.Models.Persons
{
    public class SocialAndTaxInfos
    {
        [JsonProperty("BaseTaxation")]
        public string BaseTaxation { get; set; }

        /// <summary>
        /// Has no JsonProperty, but Newtonsoft still binds it by property name, so the key
        /// BaseTaxationWording fills it.
        /// </summary>
        public string BaseTaxationWording { get; set; }

        [JsonProperty("Due")]
        public string Due { get; set; }

        [JsonProperty("DueWording")]
        public string DueWording { get; set; }

        /// <summary>
        /// PayHere, TaxIntegration and TvaHere are non-nullable, so a missing key leaves false and
        /// a JSON null fails conversion. Boolean and bool name the same type.
        /// </summary>
        [JsonProperty("PayHere")]
        public Boolean PayHere { get; set; }

        [JsonProperty("PaymentPeriodicity")]
        public string PaymentPeriodicity { get; set; }

        [JsonProperty("PaymentPeriodicityWording")]
        public string PaymentPeriodicityWording { get; set; }

        [JsonProperty("TaxCategory")]
        public string TaxCategory { get; set; }

        [JsonProperty("TaxCategoryWording")]
        public string TaxCategoryWording { get; set; }

        [JsonProperty("TaxIntegration")]
        public Boolean TaxIntegration { get; set; }

        [JsonProperty("TaxSystem")]
        public string TaxSystem { get; set; }

        [JsonProperty("TaxSystemWording")]
        public string TaxSystemWording { get; set; }

        [JsonProperty("Taxation")]
        public string Taxation { get; set; }

        [JsonProperty("TaxationWording")]
        public string TaxationWording { get; set; }

        [JsonProperty("TvaHere")]
        public bool TvaHere { get; set; }
    }
}
