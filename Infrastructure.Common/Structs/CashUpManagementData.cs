/*
 * Holds the user and date range for a cash-up view, plus two parallel sets of four flags: the
 * Checked set records what is ticked and the Enabled set records what may be changed, for ShowAll,
 * Accom, Conf and POS.
 */
using System;
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Structs
{
    public struct CashUpManagementData
    {
        public string UserDesc { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// FromDate and ToDate read DateTime.MinValue when unset, and nothing here checks that
        /// FromDate falls before ToDate.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public bool ShowAllChecked { get; set; }
        public bool AccomChecked { get; set; }
        public bool ConfChecked { get; set; }
        public bool POSChecked { get; set; }
        public bool ShowAllEnabled { get; set; }
        public bool AccomEnabled { get; set; }
        public bool ConfEnabled { get; set; }
        public bool POSEnabled { get; set; }
    }
}
