/*
 * Describes one payment transaction: its payment type, the reservation, guest and company it
 * belongs to (each as an ID and, where given, a name), a decimal amount and a deposit flag.
 */
namespace Infrastructure.Common.Structs
{
    public struct CashFlowPayemnt
    {
        public int TransactionID { get; set; }
        public int PaymentTypeID { get; set; }
        public int ReservationID { get; set; }
        public int GuestContactID { get; set; }
        public string GuestName { get; set; }
        public int CompanyAccountID { get; set; }
        public string CompanyName { get; set; }
        public decimal Amount { get; set; }
        public bool IsDeposit { get; set; }
    }
}
