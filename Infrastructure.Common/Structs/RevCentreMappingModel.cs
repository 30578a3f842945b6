/*
 * Serializable value linking a name and a GL account string to a PosRevenueID and a 64-bit
 * AccountingID. InternalGUID is held as a string, so nothing here checks its format.
 */
using System;

namespace Infrastructure.Common.Structs
{
    [Serializable]
    public struct RevCentreMappingModel
    {
        public String Name { get; set; }
        public String GLAccount { get; set; }
        public Int32 PosRevenueID { get; set; }

        public long AccountingID { get; set; }

        /// <summary>
        /// Guid used to link incoming account codes
        /// </summary>
        public string InternalGUID { get; set; }

        public bool IsActive { get; set; }
    }  
}
