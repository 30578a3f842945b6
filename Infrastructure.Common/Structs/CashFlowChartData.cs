/*
 * Holds a payment type's ID and name with its decimal total and a colour string.
 */
namespace Infrastructure.Common.Structs
{
    public struct CashFlowChartData
    {
        public int PaymentTypeID { get; set; }
        public string PaymentName { get; set; }
        public decimal Total { get; set; }
        public string Color { get; set; }
    }
}
