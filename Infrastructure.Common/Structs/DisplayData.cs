/*
 * Gathers seventeen DataModel values into one place: sales, expenses, revenue, several payment
 * kinds, gratuities, commissions, altered transactions, returns and the posted counterparts of
 * several of these.
 */
namespace Infrastructure.Common.Structs
{
    public struct DisplayData
    {
        /// <summary>
        /// DataModel is a struct, so each getter returns a copy; change a copy and then assign it
        /// back through the property.
        /// </summary>
        public DataModel Sales { get; set; }
        public DataModel Expenses { get; set; }
        public DataModel Revenue { get; set; }
        public DataModel PostedSales { get; set; }
        public DataModel PostedExpenses { get; set; }
        public DataModel Cash { get; set; }
        public DataModel CreditCard { get; set; }
        public DataModel Payout { get; set; }
        public DataModel Transfer { get; set; }
        public DataModel OtherTotalPayment { get; set; }
        public DataModel PostedPayments { get; set; }
        public DataModel Gratuities { get; set; }
        public DataModel PostedGratuities { get; set; }
        public DataModel EmployeeCommissions { get; set; }
        public DataModel AlteredTransactions { get; set; }
        public DataModel Returns { get; set; }
        public DataModel PostedReturns { get; set; }
    }
}
