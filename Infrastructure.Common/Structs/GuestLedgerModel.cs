/*
 * Wraps GuestLedgerRow values with a GuestLedgerLabel and an error message.
 */
using System.Collections.Generic;
namespace Infrastructure.Common.Structs
{
    public struct GuestLedgerModel
    {
        public List<GuestLedgerRow> Rows { get; set; }
        public GuestLedgerLabel Labels { get; set; }
        public string ErrorMessage { get; set; }
    }
}
