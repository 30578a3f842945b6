/*
 * Serializable data carriers shared by the point-of-sale, stock-issue, reservation,
 * accounting-export, trial-balance and day-end code; every type here is marked [Serializable] and
 * holds only auto-properties, with no logic or validation. Most are structs, so assigning or
 * passing one copies its scalar fields, while List members and class-typed members such as
 * TagStruct, PostransactionDisplay and the model types stay shared references between the copies.
 * Several types nest: an AccountingSummaryExportModel holds rows, labels and totals, each row can
 * hold sub-rows and a TagStruct, and a POSProductChargeStruct embeds a whole Posterminal value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Infrastructure.Common.Models;

namespace Infrastructure.Common.Structs
{
    /// <summary>
    /// Terminal settings as one value; a default instance has zero ids, false flags and null
    /// strings and list, so code reading TableTypeSelectionIDs needs to allow for null.
    /// </summary>
    [Serializable]
    public struct POSTerminalStruct
    {
        public int RateNameID { get; set; }
        public int POSTerminalID { get; set; }
        public int VenueID { get; set; }
        public string TerminalNo { get; set; }

        public bool ShowCategoryProductsOnly { get; set; }
        public bool ShowProductsPrice { get; set; }
        public bool ShowProductsCode { get; set; }
        public bool UseWordInvoice { get; set; }
        public bool AddTextMessageOnProcess { get; set; }
        public bool ForceCoversOnNewTable { get; set; }
        public bool CashDrawerExist { get; set; }
        public bool PermitDuplicateTables { get; set; }
        public bool ShowSeparator { get; set; }
        public bool DisableSales { get; set; }
        public bool ShowStock { get; set; }

        public string CombinedPrinter { get; set; }
        /// <summary>
        /// Id Based on enum
        /// </summary>
        public int Layout { get; set; }
        public bool DescendingOrder { get; set; }
        public bool UsePredefinedTables { get; set; }
        public int ChequeReplacementID { get; set; }
        public bool ExcludeResSystem { get; set; }
        public bool IgnorePrintWarnings { get; set; }
        public bool TableQuickClose { get; set; }
        public bool ShowGratuityInvoice { get; set; }
        public bool ShowSignatureInvoice { get; set; }
        public bool ShowGratuityProForma { get; set; }
        public bool ShowSignatureProForma { get; set; }
        public string FooterProForma { get; set; }
        public string FooterInvoice { get; set; }
        public bool EnablePlateControl { get; set; }
        public bool PrintRaw { get; set; }
        public bool PrintLocal { get; set; }
        public bool OpenCashDrawerAllPayments { get; set; }
        public int DefaultPaymentDeviceID { get; set; }
        /// <summary>
        /// Id Based on enum
        /// </summary>
        public int PosTheme { get; set; }
        public bool TakeoutsRequireContactDetails { get; set; }
        /// <summary>
        /// ZapperSiteID is a 64-bit long, unlike the int ids around it, so it cannot be assigned to
        /// an int without an explicit cast.
        /// </summary>
        public long ZapperSiteID { get; set; }
        public string ScalePort { get; set; }
        /// <summary>
        /// This list is a reference inside a struct: copies of the struct share the same list
        /// object, so an id added through one copy is seen through every other.
        /// </summary>
        public List<int> TableTypeSelectionIDs { get; set; }
    }

    /// <summary>
    /// NodeInfo is a class, so instances are shared by reference; ForeColor, BackColor and their
    /// HTML string forms are four independent properties, and nothing here keeps a Color and its
    /// string in step.
    /// </summary>
    [Serializable]
    public class NodeInfo
    {
        public int ProductID { get; set; }

        public int StorageAreaID { get; set; }

        public int ProductTypeID { get; set; }
        public int PackageRateNameID { get; set; }
        public int SubCategoryID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public Color ForeColor { get; set; }
        public string HTMLForeColor { get; set; }
        public Color BackColor { get; set; }
        public string HTMLBackColor { get; set; }

        public bool IsStockItem { get; set; }
        public int ReOrderLevel { get; set; }
        public int ImageIndex { get; set; }

        /// <summary>
        /// Added for displaying MiniBarProducts in another color
        /// </summary>
        public bool IsMiniBarProduct { get; set; }
    }

    [Serializable]
    public struct StockIssueRecipeProductDetails
    {
        public int RecipeID { get; set; }
        /// <summary>
        /// Decimal quantities here keep fractions, such as 0.25 of a unit, that the int ids beside
        /// them cannot hold.
        /// </summary>
        public decimal QuantityInRecipe { get; set; }

        /// <summary>
        /// Product is a reference to a model object, so copying this struct does not copy the
        /// product.
        /// </summary>
        public BrameviaProductModel Product { get; set; }
        public decimal ProductBalance { get; set; }
        public int StorageAreaID { get; set; }
        public decimal IssueQuantity { get; set; }

        public string MasterMeasurement { get; set; }
        public string Measurement { get; set; }

        public decimal PortionsAvailable { get; set; }
    }

    [Serializable]
    public struct StockIssueListData
    {
        /// <summary>
        /// Stock and NoStock are separate lists with separate message strings; a default value
        /// leaves both lists null, so they must be created before items are added.
        /// </summary>
        public List<IssueStockStruct> Stock { get; set; }
        public List<IssueStockStruct> NoStock { get; set; }
        public string StockMessage { get; set; }
        public string NoStockMessage { get; set; }
    }
    
    /// <summary>
    /// Carries both UnitsToIssue and SmallerUnitsToIssue, matching the two unit levels of
    /// StockIssueProductDetails.
    /// </summary>
    [Serializable]
    public struct StockIssueValidate
    {
        public int ProductID { get; set; }
        public int StorageAreaID { get; set; }
        public decimal UnitsAvailable { get; set; }
        public decimal UnitsToIssue { get; set; }
        public decimal SmallerUnitsToIssue { get; set; }
        public int RecipeID { get; set; }
    }

    /// <summary>
    /// Holds two parallel sets of stock fields: one for the main unit and one, with the Smaller
    /// prefix, for the unit tied to SmallUnitsProductID. Each set has its own amount available,
    /// amount to issue, measurement type, sales quantity and never-issue flag, and no code here
    /// links the two sets.
    /// </summary>
    [Serializable]
    public struct StockIssueProductDetails
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public string ProductDescription { get; set; }
        public int SmallUnitsProductID { get; set; }
        public decimal UnitsAvailable { get; set; }
        public string Measurement { get; set; }
        public decimal UnitsToIssue { get; set; }
        public Enums.MeasurementTypes MeasurementTypeID { get; set; }
        public decimal SalesQuantity { get; set; }
        public bool NeverIssue { get; set; }
        public decimal SmallerUnitsAvailable { get; set; }
        public string SmallerUnitsMeasurement { get; set; }
        public decimal SmallerUnitsToIssue { get; set; }
        public Enums.MeasurementTypes SmallerMeasurementTypeID { get; set; }
        public decimal SmallerSalesQuantity { get; set; }
        public bool SmallerUnitNeverIssue { get; set; }
        public bool IsBulkProduct { get; set; }
        public int StorageAreaID { get; set; }

        public string StorageAreaName { get; set; }

        public int CategoryID { get; set; }
        public int SubCategoryID { get; set; }
    }

    [Serializable]
    public struct CashDenomination
    {
        public int CashDenominationID { get; set; }
        public int CashDenominationType { get; set; }
        /// <summary>
        /// Value is decimal, so amounts such as 0.10 are held exactly, with no binary rounding.
        /// </summary>
        public decimal Value { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Bundles a table model with a boolean result and message text; default(CreateTableStruct) has
    /// Response false, a null Table and a null message.
    /// </summary>
    [Serializable]
    public struct CreateTableStruct
    {
        public BrameviaPosTabModel Table { get; set; }
        public bool Response { get; set; }
        public string ResponseMsg { get; set; }
    }

    /// <summary>
    /// default(TableSaveStruct) gives Saved false and InvoiceID 0.
    /// </summary>
    [Serializable]
    public struct TableSaveStruct
    {
        public bool Saved { get; set; }

        /// <summary>
        /// Added to help by invoicing right away.
        /// If its > 0, the invoice screen will open up straight away.
        /// </summary>
        public int InvoiceID { get; set; }
    }

    /// <summary>
    /// Holds two references, so copies of this struct still point at the same rule model and
    /// details objects.
    /// </summary>
    [Serializable]
    public struct VoidRateRuleStruct
    {
        public SdlPOSRateRulesModel PosRateRule { get; set; }
        public PosRulesTabDetails Details { get; set; }
    }

    /// <summary>
    /// Scalar fields are copied with the struct, but ModifierList, Trans and Product are shared
    /// references. Terminal is a nested struct and is copied in full, so changing Terminal on a
    /// copy leaves the source untouched.
    /// </summary>
    [Serializable]
    public struct POSProductChargeStruct
    {
        public bool ChargeAsDouble { get; set; }
        public int PosRateRuleID { get; set; }
        public int Qty { get; set; }
        public decimal Price { get; set; }
        public int PosTabID { get; set; }
        public int TableAccountID { get; set; }

        /// <summary>
        /// Null in a default instance, so code appending modifiers must create the list first.
        /// </summary>
        public List<ModifierDetailsStruct> ModifierList { get; set; }

        public int ProductID { get; set; }
        public int CategoryID { get; set; }

        /// <summary>
        /// Used to link charges by modifier...
        /// </summary>
        public int ModifierID { get; set; }

        public string Barcode { get; set; }

        /// <summary>
        /// ....As a modifier.
        /// </summary>
        public int POSRateRuleLinkID { get; set; }
        public int ModifierProdID { get; set; }
        public int ModifierTranID { get; set; }
        public int RoomProductID { get; set; }

        public int ActiveUserID { get; set; }

        public List<BrameviaTransactionModel> Trans { get; set; }
        public BrameviaProductModel Product { get; set; }
        public int StorageAreaID { get; set; }

        /// <summary>
        /// A Posterminal value, not a reference: assigning Terminal copies every setting, but the
        /// TableTypeSelectionIDs list inside it stays shared.
        /// </summary>
        public Posterminal Terminal { get; set; }

        public string TranComment { get; set; }
        public int SubCategoryID { get; set; }

        public int PosTabTypeID { get; set; }

        public string AddedComment { get; set; }
        public Enums.ReturnedTypes ReturnedType { get; set; }
    }

    /// <summary>
    /// Posterminal repeats the POSTerminalStruct settings but has no VenueID and names its id
    /// PosterminalID. The two are distinct types, so a setting added to one must be added to the
    /// other separately, and a value of one cannot be assigned to the other without copying each
    /// property.
    /// </summary>
    [Serializable]
    public struct Posterminal
    {
        public int RateNameID { get; set; }
        public int PosterminalID { get; set; }
        public string TerminalNo { get; set; }

        public bool ShowCategoryProductsOnly { get; set; }
        public bool ShowProductsPrice { get; set; }
        public bool ShowProductsCode { get; set; }
        public bool UseWordInvoice { get; set; }
        public bool AddTextMessageOnProcess { get; set; }
        public bool ForceCoversOnNewTable { get; set; }
        public bool CashDrawerExist { get; set; }
        public bool PermitDuplicateTables { get; set; }
        public bool ShowSeparator { get; set; }
        public bool DisableSales { get; set; }
        public bool ShowStock { get; set; }
        public string CombinedPrinter { get; set; }
        /// <summary>
        /// Id Based on enum
        /// </summary>
        public int Layout { get; set; }
        public bool DescendingOrder { get; set; }
        public bool UsePredefinedTables { get; set; }
        public int ChequeReplacementID { get; set; }
        public bool ExcludeResSystem { get; set; }
        public bool IgnorePrintWarnings { get; set; }
        public bool TableQuickClose { get; set; }

        public bool ShowGratuityInvoice { get; set; }
        public bool ShowSignatureInvoice { get; set; }

        public bool ShowGratuityProForma { get; set; }
        public bool ShowSignatureProForma { get; set; }

        public string FooterProForma { get; set; }
        public string FooterInvoice { get; set; }

        public bool EnablePlateControl { get; set; }

        public bool PrintRaw { get; set; }
        public bool PrintLocal { get; set; }

        public bool OpenCashDrawerAllPayments { get; set; }
        public int DefaultPaymentDeviceID { get; set; }

        /// <summary>
        /// Id Based on enum
        /// </summary>
        public int PosTheme { get; set; }
        public bool TakeoutsRequireContactDetails { get; set; }
        public long ZapperSiteID { get; set; }
        public string ScalePort { get; set; }
        public List<int> TableTypeSelectionIDs { get; set; }
    }

    [Serializable]
    public struct POSChargeResponse
    {
        public List<ModifierDetailsStruct> ModifierList { get; set; }
        public int TransID { get; set; }
        /// <summary>
        /// Transactions holds PostransactionDisplay objects, which are class instances, so editing
        /// an element changes it for every holder of the list.
        /// </summary>
        public List<PostransactionDisplay> Transactions { get; set; }
        public bool Saved { get; set; }
    }

    /// <summary>
    /// A class, so list elements can be edited in place. Total is stored on its own and is not
    /// computed from Quantity and UnitPrice here: Quantity 3 at UnitPrice 10.00 needs Total set to
    /// 30.00 by whatever fills it.
    /// </summary>
    [Serializable]
    public class PostransactionDisplay
    {
        public int TransactionID { get; set; }
        public string Description { get; set; }
        public int Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Total { get; set; }
        public DateTime DateCreated { get; set; }
        public bool IsPOSPrinted { get; set; }
        public int Modifier_TransactionID { get; set; }

        public bool PlateControlled { get; set; }
        public bool HasBeenPlated { get; set; }

        public int PaymentTypeID { get; set; }
        public int ExpenseTypeID { get; set; }
        public int LevyID { get; set; }

        public string SellingOptions { get; set; }

        public int PosRateRuleID { get; set; }

        /// <summary>
        /// Added to pick up on void transactions...
        /// </summary>
        public string ProcessMessage { get; set; }
        public Enums.ReturnedTypes ReturnedType { get; set; }
    }

    [Serializable]
    public struct PostabRoomsTag
    {
        public int ReservationID { get; set; }
        public int ContactID { get; set; }
        public int AccountID { get; set; }
        public string GuestName { get; set; }
        public string GroupName { get; set; }
        public string RoomName { get; set; }
        /// <summary>
        /// The elements are structs, so list[i].Quantity = 2 does not compile for this List; an
        /// element must be read into a local, changed, and written back with list[i] = local.
        /// </summary>
        public List<POSReservationProductDetails> UnProcessedProductsDetail { get; set; }
    }

    [Serializable]
    public struct POSReservationProductDetails
    {
        public int ProductID { get; set; }

        public int ReservationID { get; set; }
        public int Quantity { get; set; }
        public int TransactionID { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// EffectiveDate defaults to DateTime.MinValue when unset.
        /// </summary>
        public DateTime EffectiveDate { get; set; }
        public int AccountID { get; set; }

        public int ContactID { get; set; }
        public string RoomName { get; set; }
        public string ProductName { get; set; }
        public bool BlockPOS { get; set; }
        public bool IsPOSPrinted { get; set; }

        public string ProductTypeName { get; set; }

        public bool AlreadyConsumed { get; set; }
        public bool MaySwopInPos { get; set; }
    }

    [Serializable]
    public class ModifierRules
    {
        public int ModifierRuleID { get; set; }
        public int ActiveRuleID { get; set; }
        public int ProductID { get; set; }
        /// <summary>
        /// ValueFrom, ValueTo, ReplaceValueX, ReplaceValueY and WeekDays are plain strings, so no
        /// type checking constrains their format, and any code comparing them has to parse them.
        /// </summary>
        public string ValueFrom { get; set; }
        public string ValueTo { get; set; }
        public string ReplaceValueX { get; set; }
        public string ReplaceValueY { get; set; }

        public string WeekDays { get; set; }
        public string Description { get; set; }

        public bool IsActive { get; set; }
    }

    [Serializable]
    public class ModifierOptions
    {
        public int CommentID { get; set; }
        public string Comment { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Price and Quantity are decimal, so a fractional quantity such as 0.5 is allowed here,
        /// unlike the int Qty of POSProductChargeStruct.
        /// </summary>
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }

        public int GroupID { get; set; }

        public int ProductID { get; set; }

        public string OnlineModifierDescription { get; set; }
    }

    /// <summary>
    /// Returns log text alongside a list of transactions; a default value has both null.
    /// </summary>
    [Serializable]
    public struct POSVoidResponseStruct
    {
        public string VoidLog { get; set; }
        public List<BrameviaTransactionModel> Trans { get; set; }
    }

    /// <summary>
    /// Top level of the accounting summary export, combining rows, labels, totals and report data.
    /// Totals is a class, so a default model has Totals null, while Labels is a struct and is
    /// always present, with null strings.
    /// </summary>
    [Serializable]
    public struct AccountingSummaryExportModel
    {
        public List<AccountingSummaryExportRow> Rows { get; set; }
        public AccountingSummaryExportLabel Labels { get; set; }
        public AccountingSummaryExportTotals Totals { get; set; }
        public AccountingExportStruct ReportData { get; set; }
    }

    /// <summary>
    /// Wraps one AccountingSummaryExportModel; copying the wrapper copies that model struct, but
    /// its Rows list and Totals object stay shared.
    /// </summary>
    [Serializable]
    public struct DetailExportPrintingData
    {
        public AccountingSummaryExportModel itemData { get; set; }
    }

    [Serializable]
    public struct AccountingSummaryExportLabel
    {
        public string OpenBalanceLabel { get; set; }
        public string CloseBalanceLabel { get; set; }
        public string CloseDateLabel { get; set; }
        public string CloseNoLabel { get; set; }
    }

    /// <summary>
    /// SubItemData is a list of row lists, so both the outer list and each inner list must be
    /// created before rows are added.
    /// </summary>
    [Serializable]
    public struct ExportTrailBalancePrintingData
    {
        public TrailBalanceModel itemData { get; set; }
        public List<List<TrailBalanceRow>> SubItemData { get; set; }
    }

    /// <summary>
    /// Carries rows, labels, report data and an error message in one value; by default Rows and
    /// ErrorMessage are null.
    /// </summary>
    [Serializable]
    public struct TrailBalanceModel
    {
        public List<TrailBalanceRow> Rows { get; set; }
        public TrailBalanceLabel Labels { get; set; }
        public AccountingExportStruct ReportData { get; set; }
        public string ErrorMessage { get; set; }
    }

    [Serializable]
    public struct EmailDocResInfo
    {
        public int ReservationID { get; set; }
        public int ContactID { get; set; }
        public int AccountID { get; set; }
    }

    /// <summary>
    /// CanRefund is a separate flag, and nothing here ties it to AvailableToRefund being above
    /// zero.
    /// </summary>
    [Serializable]
    public struct RefundPreCheck
    {
        public bool CanRefund { get; set; }
        public decimal AvailableToRefund { get; set; }

        public string RefundDeviceName { get; set; }
        public int RefundDeviceID { get; set; }
        public string RefundCCReference { get; set; }
    }

    [Serializable]
    public struct OnlineReportInfo
    {
        public string FileName { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// CreatedDate defaults to DateTime.MinValue if never set.
        /// </summary>
        public DateTime CreatedDate { get; set; }
    }

    /// <summary>
    /// TagStruct is a class, so copying a TrailBalanceRow leaves both copies pointing at one
    /// TagStruct, and a change made through either is seen by both.
    /// </summary>
    [Serializable]
    public struct TrailBalanceRow
    {
        public string Debtor { get; set; }
        public string GLCode { get; set; }

        /// <summary>
        /// Most of the data required for the sub grid
        /// is stored in the tag at the moment.  Future refactoring needs to move this stuff
        /// to a better location.
        /// </summary>
        public TagStruct Tag { get; set; }

        /// <summary>
        /// Dates are strings here, so ordering by them compares text, not dates.
        /// </summary>
        public string Folio { get; set; }
        public string EffectiveDate { get; set; }
        public string CaptureDate { get; set; }
        public string BankDate { get; set; }

        /// <summary>
        /// Amounts are strings, so sorting or summing them needs parsing: string order puts "10.00"
        /// before "9.00".
        /// </summary>
        public string ExclTax { get; set; }
        public string Tax { get; set; }
        public string InclTax { get; set; }
        public string TaxPercentage { get; set; }

        /// <summary>
        /// TransTypeID is an Enums.tranType; its default is the underlying value 0.
        /// </summary>
        public Enums.tranType TransTypeID { get; set; }

        /// <summary>
        /// Debit and credit are two separate strings rather than one signed amount.
        /// </summary>
        public string TrailBalanceDR { get; set; }
        public string TrailBalanceCR { get; set; }

        /// <summary>
        /// This is the updated, much more detailed description I thread
        /// to use.
        /// </summary>
        public string GLDescription { get; set; }

        /// <summary>
        ///  Set once the data is ready, so that the report component is more generic
        /// </summary>
        public bool FontBold { get; set; }

        /// <summary>
        /// Used for drop downs.
        /// </summary>
        public string SubRowDropDownName { get; set; }

        /// <summary>
        ///  Used for grid drop down filter
        /// </summary>
        public string SubRowDropDownGLCode { get; set; }
    }

    [Serializable]
    public struct TrailBalanceLabel
    {
        public string Date { get; set; }
        public string CloseNumber { get; set; }
    }

    /// <summary>
    /// A struct may hold a List of its own type because the list is a reference; a field of type
    /// AccountingSummaryExportRow itself would not compile. SubRows is null by default, so a row
    /// without sub-rows can carry null rather than an empty list.
    /// </summary>
    [Serializable]
    public struct AccountingSummaryExportRow
    {
        public string Folio { get; set; }
        public string EffectiveDate { get; set; }
        public string BankDate { get; set; }
        public string CaptureDate { get; set; }

        public string ExclTax { get; set; }
        public string Tax { get; set; }
        public string InclTax { get; set; }
        public string TaxPercentage { get; set; }
        public string TotalCredit { get; set; }

        /// <summary>
        /// Tag is a shared TagStruct reference, as in TrailBalanceRow.
        /// </summary>
        public TagStruct Tag { get; set; }
        public Enums.tranType TransTypeID { get; set; }

        public string Debtor { get; set; }
        public string GLCode { get; set; }
        public string GLDescription { get; set; }
        public int RowNumber { get; set; }
        public int LoopRows { get; set; }

        public bool FontBold { get; set; }
        public bool RevCentreHeader { get; set; }
        public string SubRowDropDownName { get; set; }
        public List<AccountingSummaryExportRow> SubRows { get; set; }
    }

    /// <summary>
    /// Despite its name, TagStruct is a class: a row struct holding it copies only the reference,
    /// and a null Tag must be allowed for when reading flags from a row.
    /// </summary>
    [Serializable]
    public class TagStruct
    {
        public bool DepositsApplied { get; set; }
        public bool DepositsReceived { get; set; }

        public string Description { get; set; }
        public int ReservationID { get; set; }
        public int AccountID { get; set; }
        public int PaymentTypeID { get; set; }
        public bool IsExpense { get; set; }
        public bool IsReversal { get; set; }

        /// <summary>
        /// Used to seggregate Advance Deposit and PaymentMade Sales
        /// </summary>
        public bool IsDeposit { get; set; }

        public int TransactionID { get; set; }
        public int ReconID { get; set; }

        public string GLCode { get; set; }
        /// <summary>
        /// TaxPercentage is a double here, while the row types carry it as a string.
        /// </summary>
        public double TaxPercentage { get; set; }
        public int TaxID { get; set; }
        public string SupplierName { get; set; }

        public string Parent { get; set; }

        public bool IsSalesSection { get; set; }

        //Payments made(Purchases)over here
        public int InvoiceID { get; set; }
        public bool IsPaymentMade { get; set; }
        public bool IsInvoiced { get; set; }
        public bool IsReturned { get; set; }
        public bool IsExpenseSection { get; set; }
        public bool IsCreditNote { get; set; }
        public bool ExcludeOthers { get; set; }

        /// <summary>
        /// Used to tell weather we're dealing with a payment or not
        /// </summary>
        public bool IsPayment { get; set; }

        /// <summary>
        /// Us to tell if we're dealing with an accomm / revenue section
        /// </summary>
        public int PosRevenueID { get; set; }
        public bool IsAccom { get; set; }
    }

    [Serializable]
    public struct cashupcheckModel
    {
        public bool doCashupChecked { get; set; }
        public int cashUpID { get; set; }
    }

    /// <summary>
    /// StartDate and EndDate are separate values, with no check that EndDate is not before
    /// StartDate; ProductTypes is null unless set.
    /// </summary>
    [Serializable]
    public struct IncomeCompProductsReportParams
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public bool InclComplimentaryTypes { get; set; }
        public bool InclGhostRooms { get; set; }
        public bool InclHourlyRooms { get; set; }

        public bool ShowAmountsVatIncl { get; set; }

        public List<ProductTypeStruct> ProductTypes { get; set; }
    }

    [Serializable]
    public struct ProductTypeStruct
    {
        public int TypeID { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>
    /// A class, so totals are shared by reference; each decimal total starts at 0 until assigned.
    /// </summary>
    [Serializable]
    public class AccountingSummaryExportTotals
    {
        public decimal RevenueTotal { get; set; }
        public decimal DepositsTotal { get; set; }
        public decimal PaymentsTotal { get; set; }
        public decimal PaymentsMadeTotal { get; set; }
        public decimal OtherTotal { get; set; }
        public decimal SalesTotal { get; set; }
        public decimal CNTotal { get; set; }
        public decimal ExpensesTotal { get; set; }
        public decimal ReturnsTotal { get; set; }
        public decimal LeviesTotal { get; set; }
        public decimal AccomTotal { get; set; }

        public AccountingExportStruct SalesData { get; set; }
        public AccountingExportStruct PaymentData { get; set; }
    }

    [Serializable]
    public struct POSFileReservationData
    {
        public string Name { get; set; }
        public int ReservationID { get; set; }
        public int GroupReservationID { get; set; }
        public string LastName { get; set; }
        public string ResStatusDescription { get; set; }

        public string GroupName { get; set; }
    }

    [Serializable]
    public struct InHouseConfResDataForAllocate
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    [Serializable]
    public struct POSFileAccountData
    {
        public int AccountID { get; set; }
        public string Name { get; set; }
        public string AccountNumber { get; set; }
    }

    [Serializable]
    public struct ConfDateForProd
    {
        public DateTime DateArrival { get; set; }
        public DateTime DateDepart { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }

    [Serializable]
    public struct ConfResIDProdID
    {
        public int ReservationID { get; set; }
        public int ProductID { get; set; }
    }

    /// <summary>
    /// Amount, AmountExcl and Tax are stored separately, and nothing here enforces AmountExcl + Tax
    /// = Amount; for example, 100.00 plus 15.00 must be written as 115.00 by whatever fills it.
    /// </summary>
    [Serializable]
    public struct DayEndTransactionModel
    {
        public int TransactionID { get; set; }
        public DateTime Created { get; set; }
        public string Code { get; set; }
        public DateTime Effective { get; set; }
        public int VenueID { get; set; }
        public int ReservationID { get; set; }
        public int GuestID { get; set; }
        public string Currency { get; set; }
        public decimal AmountExcl { get; set; }
        public decimal Tax { get; set; }
        public decimal Amount { get; set; }
        public string PaymentType { get; set; }
        public string TransactionType { get; set; }
        public string ProductName { get; set; }
    }

    /// <summary>
    /// DayEndTotal is stored beside TotalSales, TotalExpenses and TotalPayments rather than derived
    /// from them.
    /// </summary>
    [Serializable]
    public struct DayEndModel
    {
        public int No { get; set; }
        public DateTime Date { get; set; }
        public decimal DayEndTotal { get; set; }
        public decimal TotalSales { get; set; }
        public decimal TotalExpenses { get; set; }
        public decimal TotalPayments { get; set; }
    }
}
