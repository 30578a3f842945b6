/*
 * Carries everything needed to build one docket: its transactions, terminal, table, user and room
 * names, reservation and invoice IDs, POS tab, delivery and return details, totals, payment types,
 * venue and tax names, and balances. Small value types for printed lines, totals, return details
 * and delivery sit beside it, together with a class for cash drawer entries.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Common.Models;
using Infrastructure.Common.Structs;
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Structs
{
	/// <summary>
	/// Despite its name this is a class, so every holder of a reference sees the same instance and
	/// any change made through it.
	/// </summary>
	public class DocketConstructorDataStruct
	{
		public int SlipQueueID { get; set; }
		public List<SdhTransactionModel> Transactions { get; set; }
		public SdhTerminalModel Posterminal { get; set; }
		public string TableName{ get; set; }
		public bool ShowDeleted { get; set; }
		public string UserName { get; set; }
		public string RoomName { get; set; }
		public int ReservationID { get; set; }
		public long SiteID { get; set; }
		public int InvoiceID { get; set; }
		public bool TranDetail { get; set; }
		public bool ExcludeResSystem { get; set; }
		public int SupervisorID { get; set; }
		public int ActiveUserID { get; set; }
		public bool PrintToLocal { get; set; }
		public SdhPosTabModel PosTab { get; set; }
		public int PosReturnDetails { get; set; }
		public DeliveryModel PosDelivery { get; set; }
		public int PosDeliveryContactID { get; set; }
		public string PosDeliveryContactAddress { get; set; }
		/// <summary>
		/// Raw image bytes, which are null until set.
		/// </summary>
		public byte[] ZapperQRCode { get; set; }
		public List<PosTrans> PosTrans { get; set; }
		public TranTotals TranTotals { get; set; }
		public ReturnDetailsStruct ReturnDetails { get; set; }
		public SdlVenueInfoModel ActiveVenue { get; set; }
		public List<SdlPaymentTypeModel> PaymentTypes { get; set; }
		public string DefaultTaxName { get; set; }
		public string Closed_UserName { get; set; }
		/// <summary>
		/// Closed_Date is not nullable, so when unset it reads DateTime.MinValue rather than null.
		/// </summary>
		public DateTime Closed_Date { get; set; }
		public string SupervisorName { get; set; }
		public OnlineOrderPaymentOption OnlineOrderPaymentOption { get; set; }
		public decimal BalanceDue { get; set; }
		public decimal TotalPay { get; set; }
		public  decimal FooterBalDue { get; set; }
		public string AltCurrency { get; set; }
		public int ESDDeviceID { get; set; }
		public string TaxName { get; set; }
	}

	/// <summary>
	/// A class that pairs a printer name with a slip queue ID.
	/// </summary>
	public class CashdrawerDataStruct
	{
		public string PrinterName { get; set; }
		public int SlipQueueID { get; set; }
	}
	/// <summary>
	/// Holds one printed item line; TotalPrice is stored on its own and is not computed here from
	/// Qty and UnitPrice.
	/// </summary>
	public struct PosTrans
	{
		public int Qty { get; set; }
		public string Name { get; set; }
		public decimal UnitPrice { get; set; }
		public decimal TotalPrice { get; set; }
	}

	/// <summary>
	/// TranTotals is a struct, but PaymentsDictionary and SummarisedLevyList are reference types,
	/// so they start null and copies of the struct share the same collections.
	/// </summary>
	public struct TranTotals
	{
		public decimal InvChg { get; set; }
		public decimal Inv { get; set; }
		public decimal InvTax { get; set; }
		public decimal InvPay { get; set; }
		public decimal InvPayOuts { get; set; }
		public decimal InvChange { get; set; }
		public decimal Gratuity { get; set; }
		public decimal Discount { get; set; }
		public Dictionary<int, decimal> PaymentsDictionary { get; set; }
		public List<SdhTransactionModel> SummarisedLevyList { get; set; }
	}

	/// <summary>
	/// Holds the original invoice code and number with a reason, all as strings.
	/// </summary>
	public struct ReturnDetailsStruct
	{
		public string OrigInvCode { get; set; }
		public string OrigInvNumber{ get; set; }
		public string Reason { get; set; }
	}

	/// <summary>
	/// Links a delivery to a POS tab and a contact by ID, and embeds the DeliveryContact details
	/// with a creation date and special requirements.
	/// </summary>
	public struct DeliveryModel
	{
		public int DeliveryID { get; set; }
		public int PosTabID { get; set; }
		public int ContactID { get; set; }
		public DateTime DateCreated { get; set; }
		public string SpecialRequirements { get; set; }
		public DeliveryContact Contact { get; set; }
	}
}
