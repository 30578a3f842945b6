/*
 * Serializable struct for one reservation. It holds reservation and group ids, flags for payments,
 * invoicing and activities, the guest's names, arrival and departure dates, a decimal deposit, two
 * further dates and a ChargeMaster flag. DateTime fields default to DateTime.MinValue when unset.
 * Every member is a value type or a string, so a copy is independent of its source.
 */
using System;

namespace Infrastructure.Common.Structs
{
    [Serializable]
    public struct AutoCancelReservationStruct
    {
        public int ReservationID { get; set; }
        public int GroupReservationID { get; set; }
        public bool HasPayments { get; set; }
        public bool IsInvoiced { get; set; }
        public bool HasActivities { get; set; }
        public string GuestFirstName { get; set; }
        public string GuestLastName { get; set; }
        public DateTime DateArrival { get; set; }
        public DateTime DateDeparture { get; set; }
        public decimal DepositAmount { get; set; }
        public DateTime AutoCancelDate { get; set; }
        public DateTime DateCreated { get; set; }
        public bool ChargeMaster { get; set; }
    }    
}
