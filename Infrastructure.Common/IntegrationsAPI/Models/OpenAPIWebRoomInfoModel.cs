/*
 * Holds a room type's product type ID, name and description, nested as RoomType in
 * OpenAPIWebQuickInfoResModel.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIWebRoomInfoModel
    {

        [JsonProperty("ProductTypeID")]
        public int ProductTypeID { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

    }
}
