/*
 * Holds one reservation in an arrival list: room, status, check-in and check-out dates, source,
 * night count, GuestyID, and the guests on it as OpenAPIResContactModel entries.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIResArrivalModel
    {

        [JsonProperty("ReservationID")]
        public int ReservationID { get; set; }

        [JsonProperty("ProductID")]
        public int ProductID { get; set; }

        [JsonProperty("RoomName")]
        public string RoomName { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("CheckInDate")]
        public DateTime CheckInDate { get; set; }

        [JsonProperty("CheckOutDate")]
        public DateTime CheckOutDate { get; set; }

        [JsonProperty("Source")]
        public string Source { get; set; }

        /// <summary>
        /// Nights is taken as sent and is not derived from CheckInDate and CheckOutDate here, so
        /// the two can disagree.
        /// </summary>
        [JsonProperty("Nights")]
        public int Nights { get; set; }

        [JsonProperty("GuestyID")]
        public string GuestyID { get; set; }

        [JsonProperty("Guests")]
        public List<OpenAPIResContactModel> Guests { get; set; }

    }
}
