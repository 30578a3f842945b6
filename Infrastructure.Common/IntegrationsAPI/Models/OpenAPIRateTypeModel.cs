/*
 * Pairs a rate type name with its ID in public fields, which Newtonsoft.Json serializes the same
 * way as properties.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIRateTypeModel
    {

        [JsonProperty("RateType")]
        public string RateType;

        [JsonProperty("RateTypeID")]
        public int RateTypeID;

    }
}
