/*
 * Defines two value types: an entry holding a transaction ID, an mIsPayment flag, a creation date,
 * comments and an amount, and EmployeeCommStruct, which holds sales, expenses and commission
 * figures.
 */
using System;

namespace Infrastructure.Common.Structs
{
    public struct UnallocatedPayments
    {
        public int mTransactionID { get; set; }
        public bool mIsPayment { get; set; }
        public DateTime mDateCreated { get; set; }
        public string mComments { get; set; }
        public decimal mAmount { get; set; }
    }

    public struct EmployeeCommStruct
    {
       public decimal         Sales { get; set; }
       public decimal         Expenses { get; set; }
       public decimal         Commissionable { get; set; }
       public decimal         Commission { get; set; }
       public decimal         CCFees { get; set; }
       /// <summary>
       /// CommissionDue is stored beside Sales, Expenses, Commissionable, Commission and CCFees;
       /// nothing here computes it from them.
       /// </summary>
       public decimal CommissionDue { get; set; }
    }
}
