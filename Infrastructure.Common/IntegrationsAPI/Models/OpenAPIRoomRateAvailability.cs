/*
 * Holds per-date availability with a list of rates. Each OpenApiRateReducedModel carries fixed
 * prices by adult count, child prices, a Unit price and pp prices, and OpenAPIRoomsTotal pairs a
 * room type name with a room count. All members are public fields, which Newtonsoft.Json maps like
 * properties.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIRoomRateAvailability
    {

        [JsonProperty("Date")]
        public DateTime Date;

        [JsonProperty("Available")]
        public int Available;

        /// <summary>
        /// Rate is null when the key is missing, so a date with no rates can arrive either as null
        /// or as an empty list.
        /// </summary>
        [JsonProperty("Rate")]
        public List<OpenApiRateReducedModel> Rate;
    
    }

    public class OpenApiRateReducedModel
    {

        [JsonProperty("RateNameID")]
        public int RateNameID;

        [JsonProperty("RateName")]
        public string RateName;

        [JsonProperty("RateType")]
        public string RateType;

        [JsonProperty("VenueDefault")]
        public bool VenueDefault;

        [JsonProperty("IsPackage")]
        public bool IsPackage;

        /// <summary>
        /// Adult1 to Adult8 and Adult9p are separate decimals; nothing here picks one by headcount,
        /// and an absent key reads as 0.
        /// </summary>
        [JsonProperty("Adult1")]
        public decimal Adult1;

        [JsonProperty("Adult2")]
        public decimal Adult2;

        [JsonProperty("Adult3")]
        public decimal Adult3;

        [JsonProperty("Adult4")]
        public decimal Adult4;

        [JsonProperty("Adult5")]
        public decimal Adult5;

        [JsonProperty("Adult6")]
        public decimal Adult6;

        [JsonProperty("Adult7")]
        public decimal Adult7;

        [JsonProperty("Adult8")]
        public decimal Adult8;

        [JsonProperty("Adult9p")]
        public decimal Adult9p;

        [JsonProperty("Child1")]
        public decimal Child1;

        [JsonProperty("Child2")]
        public decimal Child2;

        [JsonProperty("Child3")]
        public decimal Child3;

        [JsonProperty("Unit")]
        public decimal Unit;

        /// <summary>
        /// Adultpp and Child1pp to Child3pp sit beside the fixed prices above; which set applies is
        /// not decided here.
        /// </summary>
        [JsonProperty("Adultpp")]
        public decimal Adultpp;

        [JsonProperty("Child1pp")]
        public decimal Child1pp;

        [JsonProperty("Child2pp")]
        public decimal Child2pp;

        [JsonProperty("Child3pp")]
        public decimal Child3pp;

    }

    public class OpenAPIRoomsTotal
    {
        [JsonProperty("RoomTypeName")]
        public string RoomTypeName;

        [JsonProperty("TotalRooms")]
        public int TotalRooms;


    }
}
