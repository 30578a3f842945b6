/*
 * Carries a full web reservation through Newtonsoft.Json: identifiers, guest contacts, headcounts,
 * stay dates, money totals with tax and levy, four free-text slots, product and rate details,
 * booker and payer details, and flags. Keys equal property names, so the JSON shape matches the C#
 * names only while each attribute string is kept in step.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIWebReservationModel
    {

        [JsonProperty("ReservationID")]
        public int ReservationID { get; set; }

        [JsonProperty("WebResNumber")]
        public string WebResNumber { get; set; }

        [JsonProperty("VenueID")]
        public int VenueID { get; set; }

        [JsonProperty("ChannelID")]
        public int ChannelID { get; set; }

        [JsonProperty("HotelCode")]
        public string HotelCode { get; set; }

        [JsonProperty("ReservationStatusID")]
        public int ReservationStatusID { get; set; }

        /// <summary>
        /// Contacts holds OpenAPIWebGuestModel entries and is null, not empty, when the key is
        /// absent.
        /// </summary>
        [JsonProperty("Contacts")]
        public List<OpenAPIWebGuestModel> Contacts { get; set; }

        /// <summary>
        /// Int16 counts hold -32768 to 32767 and need an explicit cast when filled from int.
        /// </summary>
        [JsonProperty("Adults")]
        public Int16 Adults { get; set; }

        [JsonProperty("Child1")]
        public Int16 Child1 { get; set; }

        [JsonProperty("Child2")]
        public Int16 Child2 { get; set; }

        [JsonProperty("Child3")]
        public Int16 Child3 { get; set; }

        [JsonProperty("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [JsonProperty("DateArrival")]
        public DateTime DateArrival { get; set; }

        [JsonProperty("DateDeparture")]
        public DateTime DateDeparture { get; set; }

        [JsonProperty("SourceCode")]
        public string SourceCode { get; set; }

        [JsonProperty("AccountID")]
        public int AccountID { get; set; }

        [JsonProperty("AccommodationTotal")]
        public decimal AccommodationTotal { get; set; }

        [JsonProperty("DepositTotal")]
        public decimal DepositTotal { get; set; }

        /// <summary>
        /// TaxAmount and LevyAmount are stored as sent; nothing here recomputes them from
        /// AccommodationTotal and the percentages.
        /// </summary>
        [JsonProperty("TaxAmount")]
        public decimal TaxAmount { get; set; }

        [JsonProperty("LevyAmount")]
        public decimal LevyAmount { get; set; }

        /// <summary>
        /// The percentages are float while the amounts are decimal, and C# has no implicit
        /// conversion between the two, so any calculation needs an explicit cast, for example
        /// (decimal)TaxPerc * AccommodationTotal.
        /// </summary>
        [JsonProperty("TaxPerc")]
        public float TaxPerc { get; set; }

        [JsonProperty("LevyPerc")]
        public float LevyPerc { get; set; }

        /// <summary>
        /// ReservationText1 to ReservationText4 are independent strings with no format fixed here.
        /// </summary>
        [JsonProperty("ReservationText1")]
        public string ReservationText1 { get; set; }

        [JsonProperty("ReservationText2")]
        public string ReservationText2 { get; set; }

        [JsonProperty("ReservationText3")]
        public string ReservationText3 { get; set; }

        [JsonProperty("ReservationText4")]
        public string ReservationText4 { get; set; }

        [JsonProperty("ProductID")]
        public int ProductID { get; set; }

        [JsonProperty("ProductTypeID")]
        public int ProductTypeID { get; set; }

        [JsonProperty("ProductTypeName")]
        public string ProductTypeName { get; set; }

        [JsonProperty("GroupFolio")]
        public int GroupFolio { get; set; }

        [JsonProperty("BookedByName")]
        public string BookedByName { get; set; }

        [JsonProperty("BookedByTell")]
        public string BookedByTell { get; set; }

        [JsonProperty("BookedByContactPerson")]
        public string BookedByContactPerson { get; set; }

        [JsonProperty("PayByID")]
        public int PayByID { get; set; }

        [JsonProperty("PayByName")]
        public string PayByName { get; set; }
        
        /// <summary>
        /// PayByChannel, NoShow and ChargeMasterRoom are non-nullable bool, so a missing key reads
        /// as false and a JSON null makes deserialization fail.
        /// </summary>
        [JsonProperty("PayByChannel")]
        public Boolean PayByChannel { get; set; }

        [JsonProperty("RateNameID")]
        public int RateNameID { get; set; }

        [JsonProperty("RateName")]
        public string RateName { get; set; }

        [JsonProperty("Remarks")]
        public string Remarks { get; set; }

        [JsonProperty("NoShow")]
        public Boolean NoShow { get; set; }

        [JsonProperty("ChargeMasterRoom")]
        public Boolean ChargeMasterRoom { get; set; }
    }
}
