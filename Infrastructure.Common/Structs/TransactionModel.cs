/*
 * Holds one transaction line: an int tag, product, description, quantity as a string, a decimal
 * amount, a returned flag, a user label and a tranType.
 */
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Structs
{
    public struct TransactionModel
    {
        public int Tag { get; set; }
        public string Product { get; set; }
        public string Description { get; set; }
        public string Qty { get; set; }
        public decimal Amount { get; set; }
        public bool CodeReturned { get; set; }
        public string UserLabel { get; set; }
        public tranType TransTypeID { get; set; }
    }
}
