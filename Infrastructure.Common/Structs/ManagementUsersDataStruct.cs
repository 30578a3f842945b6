/*
 * Holds one user's cash-up figures, such as sales, postings, returns, expenses, revenue, payment
 * kinds, gratuities, commissions, float, totals and cash on hand; each figure is a string, and a
 * SubRow flag sits beside them.
 */
namespace Infrastructure.Common.Structs
{
    public struct ManagementUsersDataStruct
    {
        public string User { get; set; }           
        public int UserID { get; set; }
        /// <summary>
        /// CashupNumberID is an int while CashupNumberIDs is a string; they are stored separately
        /// and nothing here keeps them consistent.
        /// </summary>
        public int CashupNumberID { get; set; }
        public string CashupNumberIDs { get; set; }
        public string CashupDate { get; set; }
        /// <summary>
        /// Because the figures are strings, totals built from them need parsing, and they reflect
        /// whatever formatting the producer applied.
        /// </summary>
        public string Sales { get; set; }
        public string Posting { get; set; }
        public string Returns { get; set; }
        public string Expenses { get; set; }
        public string Revenue { get; set; }
        public string Cash { get; set; }
        public string CreditCard { get; set; }
        public string Transfer { get; set; }
        public string OtherTotalPayment { get; set; }
        public string Payout { get; set; }
        public string Grautities { get; set; }
        public string Balance { get; set; }
        public string EmployeeCommissions { get; set; }
        public string floatReceived { get; set; }
        public string cashupTotal { get; set; }
        public string Over { get; set; }
        public string PostedExpenses { get; set; }
        public string CashOnHand { get; set; }
        public string TotalPayments { get; set; }
        public string PostedPayments { get; set; }
        public string GratuitiesPosted { get; set; }
        public bool SubRow { get; set; }
    }
};
