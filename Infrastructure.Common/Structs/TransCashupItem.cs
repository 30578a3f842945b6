/*
 * Holds one cash-up transaction line: capture, effective and bank dates and the reservation ID as
 * strings; account, table, product and description; the amount with forex details; guest and user
 * names; invoice and transaction ID; display font and colour; a tag, category and reversal flag.
 */
namespace Infrastructure.Common.Structs
{
    public struct TransCashupItem
    {
        public string CaptDate { get; set; }
        public string EffDate { get; set; }
        public string BankDate { get; set; }
        public string ReservationID { get; set; }
        public int AccountID { get; set; }
        public string Table { get; set; }
        public string ProductName { get; set; }
        public string DescriptionComments { get; set; }
        /// <summary>
        /// Amount and ForexAmount are separate decimals beside ForexCurrSymbol, and nothing here
        /// converts one into the other.
        /// </summary>
        public decimal Amount { get; set; }
        public string ForexCurrSymbol { get; set; }
        public decimal ForexAmount { get; set; }
        public string Guest { get; set; }
        public string UserName { get; set; }
        public string OriginalUser { get; set; }
        public string Invoice { get; set; }
        public int TransactionID { get; set; }
        public string Font { get; set; }
        public string ForeColor { get; set; }
        public TransTagStruct Tag { get; set; }
        public string Category { get; set; }
        public bool IsReversal { get; set; }
    }
}
