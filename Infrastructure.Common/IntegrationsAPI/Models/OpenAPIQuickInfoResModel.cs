/*
 * Groups a folio number with room and guest summaries; each nested object is left null when its
 * key is absent.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIQuickInfoResModel
    {

        [JsonProperty("Folio")]
        public int Folio { get; set; }
                
        [JsonProperty("Room")]
        public OpenAPIRoomInfoModel Room { get; set; }

        [JsonProperty("Guest")]
        public OpenAPIGuestInfoModel Guest { get; set; }

    }
}
