/*
 * Holds a day-end record with a number and two dates; when the Date or Test key is missing, that
 * member is left at DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIDayEndModel
    {

        [JsonProperty("No")]
        public int No { get; set; }

        [JsonProperty("Date")]
        public DateTime Date { get; set; }

        [JsonProperty("Test")]
        public DateTime Test { get; set; }

    }
}
