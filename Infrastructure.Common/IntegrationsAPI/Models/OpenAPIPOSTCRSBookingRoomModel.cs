/*
 * Describes one room within a CRS reservation request: venue, room type, rate, stay dates,
 * amounts, headcounts, remarks and per-guest details, each serialized under its own name by
 * Newtonsoft.Json.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIPOSTCRSBookingRoomModel
    {


        [JsonProperty("VenueID")]
        public int VenueID { get; set; }

        [JsonProperty("RoomTypeID")]
        public int RoomTypeID { get; set; }

        /// <summary>
        /// Nothing here checks that DepartureDate comes after ArrivalDate; both pass through
        /// exactly as set.
        /// </summary>
        [JsonProperty("ArrivalDate")]
        public DateTime ArrivalDate { get; set; }

        [JsonProperty("DepartureDate")]
        public DateTime DepartureDate { get; set; }

        [JsonProperty("RateID")]
        public int RateID { get; set; }

        [JsonProperty("DepositAmount")]
        public decimal DepositAmount { get; set; }

        [JsonProperty("DiscountAmount")]
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// Counts are int here, unlike the Int16 counts on the reservation read models, so copying
        /// them into those models needs a cast.
        /// </summary>
        [JsonProperty("Adults")]
        public int Adults { get; set; }

        [JsonProperty("Child1")]
        public int Child1 { get; set; }

        [JsonProperty("Child2")]
        public int Child2 { get; set; }

        [JsonProperty("Child3")]
        public int Child3 { get; set; }

        [JsonProperty("Remarks")]
        public string Remarks { get; set; }

        [JsonProperty("GuestDetails")]
        public List<OpenAPIPOSTCRSGuestDetailModel> GuestDetails { get; set; }

    }
}
