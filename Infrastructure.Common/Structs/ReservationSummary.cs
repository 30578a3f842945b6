using System;
using System.Collections.Generic;
using Infrastructure.Common.Models;

namespace Infrastructure.Common.Structs
{
    /// <summary>
    /// Summarises one reservation as a class: guest counts, creation, arrival, departure and cancel
    /// details, remarks, category and text IDs, group, time and rate details, linked product,
    /// status, contact, agent and account IDs, and a list of contacts.
    /// </summary>
    public class ReservationSummary
    {
        public int ReservationID { get; set; }
        /// <summary>
        /// Adults and the three child counts are short, so each holds at most 32767.
        /// </summary>
        public short Adults { get; set; }
        public short Child1 { get; set; }
        public short Child2 { get; set; }
        public short Child3 { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateArrival { get; set; }
        public DateTime DateDeparture { get; set; }
        public string Remarks { get; set; }
        public int MarketCatID { get; set; }
        public int ReservationText3ID { get; set; }
        public string UserText1 { get; set; }
        public string UserText3 { get; set; }
        public int GroupReservationFolio { get; set; }
        public int ProductID { get; set; }
        public int ReservationStatusID { get; set; }
        public int ContactID { get; set; }
        /// <summary>
        /// CancelDate is not nullable, so when unset it reads DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CancelDate { get; set; }
        public string CancelReason { get; set; }
        public string GroupName { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// StartTime and EndTime are plain strings next to the Is24Hours flag; nothing here parses
        /// or checks them.
        /// </summary>
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public bool Is24Hours { get; set; }
        public string Voucher { get; set; }
        public int CustomRateID { get; set; }
        public int RateNameID { get; set; }
        public int OtherAccID { get; set; }
        public int AgentID { get; set; }
        public List<SdlContactModel> Contacts { get; set; }
    }
}
