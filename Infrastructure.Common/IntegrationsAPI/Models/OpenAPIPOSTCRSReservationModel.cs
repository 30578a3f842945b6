/*
 * Forms the top level of a CRS reservation POST body, carrying venue, channel, account, agent and
 * amounts, with one OpenAPIPOSTCRSBookingRoomModel per booked room in Rooms.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIPOSTCRSReservationModel
    {


        [JsonProperty("VenueID")]
        public int VenueID { get; set; }

        [JsonProperty("ChannelID")]
        public int ChannelID { get; set; }

        [JsonProperty("AccountID")]
        public int AccountID { get; set; }

        [JsonProperty("AgentID")]
        public int AgentID { get; set; }

        /// <summary>
        /// Amount and DepositAmount are stored independently of the per-room DepositAmount values;
        /// no sum is computed here.
        /// </summary>
        [JsonProperty("Amount")]
        public decimal Amount { get; set; }

        [JsonProperty("DepositAmount")]
        public decimal DepositAmount { get; set; }

        [JsonProperty("Rooms")]
        public List<OpenAPIPOSTCRSBookingRoomModel> Rooms { get; set; }

    }
}
