/*
 * Holds the GuestLabel and Date strings as a value type.
 */
namespace Infrastructure.Common.Structs
{
    public struct GuestLedgerLabel
    {
        public string GuestLabel { get; set; }
        public string Date { get; set; }
    }
}
