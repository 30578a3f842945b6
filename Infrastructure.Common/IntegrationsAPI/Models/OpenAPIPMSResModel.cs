/*
 * Describes one reservation as exchanged through Newtonsoft.Json, with related lookups flattened
 * into ID and name pairs (BookedByID/BookedByName, ReferalID/ReferalName,
 * ProductTypeID/ProductType and others) alongside guest contacts, headcounts, stay dates and money
 * totals. Every JsonProperty key equals its property name, so a C# rename keeps the wire format
 * only while the attribute string stays as it is.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIPMSResModel
    {

        [JsonProperty("ReservationID")]
        public int ReservationID { get; set; }

        [JsonProperty("WebResNumber")]
        public string WebResNumber { get; set; }

        [JsonProperty("VenueID")]
        public int VenueID { get; set; }

        [JsonProperty("ChannelID")]
        public int ChannelID { get; set; }

        [JsonProperty("ReservationStatusID")]
        public int ReservationStatusID { get; set; }

        /// <summary>
        /// Elements are OpenAPIPMSGuestModel; a missing Contacts key leaves the list null rather
        /// than empty, so callers must check it before iterating.
        /// </summary>
        [JsonProperty("Contacts")]
        public List<OpenAPIPMSGuestModel> Contacts { get; set; }

        /// <summary>
        /// Headcounts are Int16, which holds -32768 to 32767; filling them from an int needs an
        /// explicit cast, for example from the int counts on OpenAPIPOSTCRSBookingRoomModel.
        /// </summary>
        [JsonProperty("Adults")]
        public Int16 Adults { get; set; }

        [JsonProperty("Child1")]
        public Int16 Child1 { get; set; }

        [JsonProperty("Child2")]
        public Int16 Child2 { get; set; }

        [JsonProperty("Child3")]
        public Int16 Child3 { get; set; }

        /// <summary>
        /// All DateTime members are non-nullable, so an absent date arrives as DateTime.MinValue;
        /// no converter is attached, so parsing and time zone handling follow whatever serializer
        /// settings are in use.
        /// </summary>
        [JsonProperty("DateCreated")]
        public DateTime DateCreated { get; set; }

        [JsonProperty("DateArrival")]
        public DateTime DateArrival { get; set; }

        [JsonProperty("DateDeparture")]
        public DateTime DateDeparture { get; set; }

        [JsonProperty("AccountID")]
        public int AccountID { get; set; }

        /// <summary>
        /// AccommodationTotal and DepositTotal are stored as sent; no relation between them is
        /// enforced here.
        /// </summary>
        [JsonProperty("AccommodationTotal")]
        public decimal AccommodationTotal { get; set; }

        [JsonProperty("DepositTotal")]
        public decimal DepositTotal { get; set; }

        [JsonProperty("ProductID")]
        public int ProductID { get; set; }

        [JsonProperty("BookedByContactID")]
        public int BookedByContactID { get; set; }

        [JsonProperty("RateNameID")]
        public int RateNameID { get; set; }

        [JsonProperty("Remarks")]
        public string Remarks { get; set; }

        [JsonProperty("NoShow")]
        public Boolean NoShow { get; set; }

        [JsonProperty("BookedByID")]
        public int BookedByID { get; set; }

        [JsonProperty("BookedByName")]
        public string BookedByName { get; set; }

        [JsonProperty("UserID")]
        public int UserID { get; set; }

        [JsonProperty("UserName")]
        public string UserName { get; set; }

        [JsonProperty("ReferalID")]
        public int ReferalID { get; set; }

        [JsonProperty("ReferalName")]
        public string ReferalName { get; set; }

        [JsonProperty("ReservationTypeID")]
        public int ReservationTypeID { get; set; }

        [JsonProperty("ReservationType")]
        public string ReservationType { get; set; }

        [JsonProperty("IntTourOperatorID")]
        public int IntTourOperatorID { get; set; }

        [JsonProperty("IntTourOperatorName")]
        public string IntTourOperatorName { get; set; }

        [JsonProperty("ProductDescription")]
        public string ProductDescription { get; set; }

        [JsonProperty("ProductTypeID")]
        public int ProductTypeID { get; set; }

        [JsonProperty("ProductType")]
        public string ProductType { get; set; }

        [JsonProperty("ConfGroupName")]
        public string ConfGroupName { get; set; }

        [JsonProperty("DateChanged")]
        public DateTime DateChanged { get; set; }

    }
}
