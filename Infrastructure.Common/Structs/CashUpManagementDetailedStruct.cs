/*
 * Carries one detailed line as a product, a description, a decimal amount and a tranType enum
 * value.
 */
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Structs
{
    public struct CashUpManagementDetailedStruct
    {
        public string Product { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        public tranType TransTypeID { get; set; }
    }
}
