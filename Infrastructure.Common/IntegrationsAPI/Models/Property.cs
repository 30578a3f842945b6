/*
 * Describes a property with type, name and venue ID, flat street, suburb, zip code and country
 * code members, and a nested Address carrying the same four keys.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class Property
    {
       [JsonProperty("PropertyType")]
        public string PropertyType { get; set; }
       
       [JsonProperty("Name")]
        public string Name { get; set; }
        
        /// <summary>
        /// The flat address members and those inside Address are stored separately; setting one set
        /// never updates the other, so a payload may fill either or both.
        /// </summary>
        [JsonProperty("Street")]
        public string Street { get; set; }

        [JsonProperty("Suburb")]
        public string Suburb { get; set; }

        [JsonProperty("ZipCode")]
        public string ZipCode { get; set; }

        [JsonProperty("CountryCode")]
        public string CountryCode { get; set; }
        
        
        [JsonProperty("Address")]
        public Address Address { get; set; }


        [JsonProperty("VenueID")]
        public string VenueID { get; set; }
    }

    public class Address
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
