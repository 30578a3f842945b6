/*
 * Describes one guest ledger row through private backing fields behind explicit properties; each
 * getter only returns its field and each setter only stores the value, so they behave like
 * auto-properties.
 */
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Structs
{
    public struct GuestLedgerRow
    {
        private string description;
        private string header;
        private TagStruct tag;
        private string folio;
        private string effectiveDate;
        /// <summary>
        /// CaptureDate is the only public field and has no property, so code that reflects over
        /// properties alone skips it.
        /// </summary>
        public string CaptureDate;
        private string dr;
        private string cr;
        private tranType transTypeID;
        private int rowNumber;
        private int loopRows;
        private bool fontBold;
        private string subRowDropDownName;
        /// <summary>
        /// Because this is a struct, a row read out of a List is a copy; after changing it, write
        /// it back into the list or the change is lost.
        /// </summary>
        public string Description { get { return description; } set { description = value; } }
        public string Header { get { return header; } set { header = value; } }
        public TagStruct Tag { get { return tag; } set { tag = value; } }
        public string Folio { get { return folio; } set { folio = value; } }
        public string EffectiveDate { get { return effectiveDate; } set { effectiveDate = value; } }
        public string DR { get { return dr; } set { dr = value; } }
        public string CR { get { return cr; } set { cr = value; } }
        public tranType TransTypeID { get { return transTypeID; } set { transTypeID = value; } }
        public int RowNumber { get { return rowNumber; } set { rowNumber = value; } }
        public int LoopRows { get { return loopRows; } set { loopRows = value; } }
        public bool FontBold { get { return fontBold; } set { fontBold = value; } }
        public string SubRowDropDownName { get { return subRowDropDownName; } set { subRowDropDownName = value; } }
    }
}
