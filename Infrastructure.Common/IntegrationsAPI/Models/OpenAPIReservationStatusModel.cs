/*
 * Maps a reservation status ID to its code and description, held in public fields that
 * Newtonsoft.Json reads and writes directly.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIReservationStatusModel
    {
        [JsonProperty("ReservationStatusID")]
        public int ReservationStatusID;

        [JsonProperty("Code")]
        public string Code;

        [JsonProperty("Description")]
        public string Description;
    }
}
