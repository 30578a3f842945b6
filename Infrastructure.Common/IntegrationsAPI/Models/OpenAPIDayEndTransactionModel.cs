/*
 * Maps one transaction row from a day-end JSON payload onto typed members through Newtonsoft.Json,
 * with money held as decimal so amounts keep their exact decimal digits.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIDayEndTransactionModel
    {

        [JsonProperty("TransactionID")]
        public int TransactionID { get; set; }

        [JsonProperty("Created")]
        public DateTime Created { get; set; }

        [JsonProperty("Code")]
        public string Code { get; set; }

        [JsonProperty("Effective")]
        public DateTime Effective { get; set; }

        /// <summary>
        /// The IDs are non-nullable int, so a missing key gives 0 and a JSON null makes
        /// Newtonsoft.Json throw instead of deserializing.
        /// </summary>
        [JsonProperty("VenueID")]
        public int VenueID { get; set; }

        [JsonProperty("ReservationID")]
        public int ReservationID { get; set; }

        [JsonProperty("GuestID")]
        public int GuestID { get; set; }

        [JsonProperty("Currency")]
        public string Currency { get; set; }

        /// <summary>
        /// AmountExcl, Tax and Amount are separate keys; nothing here checks that Amount equals
        /// AmountExcl plus Tax, so each holds whatever the payload sent.
        /// </summary>
        [JsonProperty("AmountExcl")]
        public decimal AmountExcl { get; set; }

        [JsonProperty("Tax")]
        public decimal Tax { get; set; }

        [JsonProperty("Amount")]
        public decimal Amount { get; set; }
        
        [JsonProperty("PaymentType")]
        public string PaymentType { get; set; }

        [JsonProperty("TransactionType")]
        public string TransactionType { get; set; }

        [JsonProperty("ProductName")]
        public string ProductName { get; set; }

    }
}
