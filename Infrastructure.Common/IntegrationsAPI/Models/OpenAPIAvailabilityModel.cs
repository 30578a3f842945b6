/*
 * Carries one date's availability count, read and written by Newtonsoft.Json under keys that match
 * the property names.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIAvailabilityModel
    {

        [JsonProperty("Date")]
        public DateTime Date { get; set; }

        [JsonProperty("Available")]
        public int Available { get; set; }

    }
}
