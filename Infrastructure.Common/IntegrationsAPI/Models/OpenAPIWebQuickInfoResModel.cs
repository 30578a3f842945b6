/*
 * Summarizes one reservation for web lookups: status, dates, room name, a nested
 * OpenAPIWebRoomInfoModel room type, agent, and guests as OpenAPIWebGuestInfoModel entries.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIWebQuickInfoResModel
    {

        [JsonProperty("ReservationID")]
        public int ReservationID { get; set; }

        /// <summary>
        /// Status is a free string here, not the ReservationStatusID int used by the fuller
        /// reservation models.
        /// </summary>
        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("CheckInDate")]
        public DateTime CheckInDate { get; set; }

        [JsonProperty("CheckOutDate")]
        public DateTime CheckOutDate { get; set; }

        [JsonProperty("CreatedDate")]
        public DateTime CreatedDate { get; set; }

        [JsonProperty("RoomName")]
        public string RoomName { get; set; }

        /// <summary>
        /// Guests and RoomType are null when their keys are absent, while unset dates read as
        /// DateTime.MinValue and AgentID as 0.
        /// </summary>
        [JsonProperty("Guests")]
        public List<OpenAPIWebGuestInfoModel> Guests { get; set; }

        [JsonProperty("RoomType")]
        public OpenAPIWebRoomInfoModel RoomType { get; set; }

        [JsonProperty("AgentID")]
        public int AgentID { get; set; }

        [JsonProperty("AgentName")]
        public string AgentName { get; set; }

    }
}
