/*
 * Describes a room type by name, MaxPax and ID.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIRoomTypeModel
    {

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("MaxPax")]
        public int MaxPax { get; set; }

        [JsonProperty("RoomTypeID")]
        public int RoomTypeID { get; set; }

        /// <summary>
        /// WebDescription is a field, not a property: Newtonsoft.Json still maps it, but reflection
        /// over properties alone misses it.
        /// </summary>
        [JsonProperty("WebDescription")]
        public string WebDescription;
        
    }
}
