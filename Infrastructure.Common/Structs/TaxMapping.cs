/*
 * Serializable value for one tax mapping: a tax id and a double percentage, flags for long stay,
 * purchases, no VAT, expenses and accommodation, plus an int AccountingID and a 64-bit InternalID.
 */
using System;

namespace Infrastructure.Common.Structs
{
    /// <summary>
    /// Used to setup tax mapping
    /// </summary>
    [Serializable]
    public struct TaxMapping
    {
        public int TaxID { get; set; }
        public double Percentage { get; set; }
        public bool IsLongStay { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public int AccountingID { get; set; }

        public string InternalCode { get; set; }

        public bool IsPurchases { get; set; }

        public bool IsNoVat { get; set; }

        public bool IsExpenses { get; set; }

        public bool IsAccommodation { get; set; }

        public long InternalID { get; set; }
    }
}
