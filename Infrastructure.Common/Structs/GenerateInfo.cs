/*
 * Carries the inputs for a generate step: conference, quote, group and charge-master flags, the
 * quote, a single reservation or a group of them, custom tax settings, a rate name ID, the acting
 * user and a list of per-product override items.
 */
using System.Collections.Generic;
using Infrastructure.Common.Models;

namespace Infrastructure.Common.Structs
{
    public struct GenerateInfo
    {
        public bool IsConference { get; set; }
        public bool IsQuote { get; set; }
        public SdhQuoteModel Quote { get; set; }
        public bool IsGroup { get; set; }
        public bool ChargeMaster { get; set; }
        public List<SdhReservationModel> Group { get; set; }
        public SdhReservationModel Res { get; set; }
        /// <summary>
        /// UseCustomTax and CustomTaxAmount are stored as two separate members.
        /// </summary>
        public bool UseCustomTax { get; set; }
        public decimal CustomTaxAmount { get; set; }
        public int RateNameID { get; set; }
        public int ActiveUserID { get; set; }
        public List<OverrideItem> DataTableItems { get; set; }
    }

	/// <summary>
	/// Mirrors GenerateInfo member for member, except that Group and Res hold
	/// StructuredReservationModel instead of SdhReservationModel.
	/// </summary>
	public struct GenerateTempInfo
    {
        public bool IsConference { get; set; }
        public bool IsQuote { get; set; }
        public SdhQuoteModel Quote { get; set; }
        public bool IsGroup { get; set; }
        public bool ChargeMaster { get; set; }
        public List<StructuredReservationModel> Group { get; set; }
		public StructuredReservationModel Res { get; set; }
        public bool UseCustomTax { get; set; }
        public decimal CustomTaxAmount { get; set; }
        public int RateNameID { get; set; }
        public int ActiveUserID { get; set; }
        public List<OverrideItem> DataTableItems { get; set; }
    }

    /// <summary>
    /// Ties a product to a reservation and a ConfResID, with a description and four decimal
    /// amounts: Adult and Child1 to Child3.
    /// </summary>
    public struct OverrideItem
    {
        public int ProductID { get; set; }

        public int ReservationID { get; set; }

        public int ConfResID { get; set; }

        public string Description { get; set; }

        public decimal Adult { get; set; }

        public decimal Child1 { get; set; }

        public decimal Child2 { get; set; }

        public decimal Child3 { get; set; }
    }
}
