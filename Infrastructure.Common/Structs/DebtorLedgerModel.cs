/*
 * Wraps a list of DebtorLedgerRow objects with a labels object and an error message; the rows and
 * the labels are classes, so copying the struct still shares them.
 */
using System.Collections.Generic;
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Structs
{
    public struct DebtorLedgerModel
    {
        public List<DebtorLedgerRow> Rows { get; set; }
        public DebtorLedgerLabel Labels { get; set; }
        public string ErrorMessage { get; set; }
    }

	public class DebtorLedgerLabel
	{
		public string GuestLabel { get; set; }
		public string Date { get; set; }
	}

	public class DebtorLedgerRow
	{
		public string Description { get; set; }
		public string Header { get; set; }
		public TagStruct Tag { get; set; }
		public string Folio { get; set; }
		public string EffectiveDate { get; set; }
		/// <summary>
		/// CaptureDate is a public field, not a property like the other members, so code that
		/// reflects over properties alone will skip it.
		/// </summary>
		public string CaptureDate;
		public string DR { get; set; }
		public string CR { get; set; }
		public tranType TransTypeID { get; set; }
		public int RowNumber { get; set; }
		public int LoopRows { get; set; }
		public bool FontBold { get; set; }
		public string SubRowDropDownName { get; set; }
	}
}
