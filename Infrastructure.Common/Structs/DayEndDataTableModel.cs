/*
 * Holds one day-end row whose ID, dates, balances and totals are all strings, together with
 * outputModel, a small class holding three option flags and a DayEndDate.
 */
namespace Infrastructure.Common.Structs
{
    public struct DayEndDataTableModel
    {
        /// <summary>
        /// Every member of this struct is a string, so any number or date formatting is applied by
        /// whoever fills it, and anyone doing arithmetic with a figure must parse it first.
        /// </summary>
        public string ID { get; set; }
        public string DateClosed { get; set; }
        public string OpeningBalance { get; set; }
        public string totalsales { get; set; }
        public string totalexpenses { get; set; }
        public string totalpayments { get; set; }
        public string dayendtotal { get; set; }
        public string closingbalance { get; set; }
        public string CreatedUser { get; set; }
        public string dateCreated { get; set; }
        public string dateExported { get; set; }
        public string StockClosed { get; set; }
        public string TBOpeningBalance { get; set; }
        public string Revenue { get; set; }
        public string NonRevenue { get; set; }
        public string DepositActivity { get; set; }
        public string TBClosingBalance { get; set; }
    }

    /// <summary>
    /// outputModel is a class, unlike the struct above, so assigning it shares one instance instead
    /// of copying it.
    /// </summary>
    public class outputModel
    {
        public bool  IncludeAccom { get; set; }
        public bool  doDayEnd  { get; set;}
        public bool  DoClosingStock { get; set; }
        public System.DateTime DayEndDate { get; set; }
    }
}
