/*
 * Groups a transaction list with a GL code, a tax pair, several filter flags, a close date, an
 * accounting type and a few recon and revenue IDs into one value.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Structs
{
    public struct BalanceStruct
    {
        /// <summary>
        /// Transactions is a public field rather than a property, and it is null in a default
        /// instance; copying the struct copies only the list reference, so both copies share one
        /// list.
        /// </summary>
        public List<AccountingTransStruct> Transactions;
        public string GLCode { get; set; }
        /// <summary>
        /// The value half of Tax is a double, while the amounts in the neighbouring structs are
        /// decimal.
        /// </summary>
        public KeyValuePair<int, double> Tax { get; set; }
        public bool IsDeposit { get; set; }
        public bool IsExpense { get; set; }
        public bool IsLevies { get; set; }
        public bool OnlyCreditNote { get; set; }
        public bool ExludeOthers { get; set; }
        public bool CheckDeposits { get; set; }
        public DateTime CloseDate { get; set; }
        public ReportAccountingType AccountingType { get; set; }
        public int StartReconID { get; set; }
        public int ReconID { get; set; }
        public int PosRevenueID { get; set; }
    }
}
