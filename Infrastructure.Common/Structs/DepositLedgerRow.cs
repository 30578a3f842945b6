/*
 * Describes one deposit ledger row: its labels, description, tag, folio and dates, its opening and
 * movement debit and credit amounts, a transaction type and display styling.
 */
namespace Infrastructure.Common.Structs
{
    public struct DepositLedgerRow
    {
        public string DepLedgerLabel { get; set; }
        public string DateLabel { get; set; }
        public string Description { get; set; }
        public string OBHeader { get; set; }
        public TagStruct Tag { get; set; }
        public string Folio { get; set; }
        public string EffectiveDate { get; set; }
        public string CaptureDate { get; set; }
        /// <summary>
        /// The debit and credit amounts are all strings, so they carry whatever formatting the
        /// producer applied and must be parsed before any sum.
        /// </summary>
        public string DepositLedgerOpeningDR { get; set; }
        public string DepositLedgerOpeningCR { get; set; }
        public string DR { get; set; }
        public string CR { get; set; }
        public Enums.tranType TransTypeID { get; set; }
        public bool FontBold { get; set; }
        public string SubRowDropDownName { get; set; }
    }
}
