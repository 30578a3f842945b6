/*
 * Holds two label strings, DpLabel and Date, as a value.
 */
namespace Infrastructure.Common.Structs
{
    public struct DepositLedgerLabel
    {
        public string DpLabel { get; set; }
        public string Date { get; set; }
    }
}
