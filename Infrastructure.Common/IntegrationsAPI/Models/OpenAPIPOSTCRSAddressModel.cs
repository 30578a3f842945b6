/*
 * Holds a postal address as five free-text strings for a CRS POST body; each absent key stays
 * null, and Newtonsoft.Json writes it as JSON null unless the settings say otherwise.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIPOSTCRSAddressModel
    {

        [JsonProperty("Country")]
        public string Country { get; set; }

        [JsonProperty("Province")]
        public string Province { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("Address")]
        public string Address { get; set; }

        [JsonProperty("Code")]
        public string Code { get; set; }

    }
}
