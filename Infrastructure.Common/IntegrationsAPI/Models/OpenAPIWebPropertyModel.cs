/*
 * Describes a web property with its type and name, plus a nested OpenApiWebAddressModel holding
 * street, suburb, zip code and country code.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIWebPropertyModel
    {

        /// <summary>
        /// VenueID is a string here while other models use int, so comparing or copying between
        /// them needs parsing or formatting.
        /// </summary>
        [JsonProperty("VenueID")]
        public string VenueID { get; set; }

        [JsonProperty("PropertyType")]
        public string PropertyType { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Address")]
        public OpenApiWebAddressModel Address { get; set; }

    }

    public class OpenApiWebAddressModel
    {
        [JsonProperty("Street")]
        public string Street { get; set; }

        [JsonProperty("Suburb")]
        public string Suburb { get; set; }

        [JsonProperty("ZipCode")]
        public string ZipCode { get; set; }

        [JsonProperty("CountryCode")]
        public string CountryCode { get; set; }
    }
}
