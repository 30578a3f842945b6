namespace Infrastructure.Common.Structs
{
    /// <summary>
    /// The API addresses of ..\LordaliaConfig.json, read whole by CommunicationWrapper and by
    /// property name through Methods.GetConfigValue.
    /// </summary>
    public class LordaliaConfig
    {
        public string SHD2WEB { get; set; }
        public string PMS2Web { get; set; }
        public string ShortURLAPI { get; set; }
    }

    /// <summary>
    /// The API addresses of ServicesLinks.json beside the binaries.
    /// </summary>
    public class ServicesConfig
    {
        public string SHDAPI { get; set; }
        public string PMS2WEBAPI { get; set; }
        public string LOGSAPI { get; set; }
        public string SHORTURLAPI { get; set; }
        public string SEMPERAPI { get; set; }
    }

    public struct AccountingExportStruct { }

    public struct AccountingTransStruct { }

    public struct TransTagStruct { }

    public struct ModifierDetailsStruct { }

    public struct IssueStockStruct { }

    public struct RecipeStruct { }

    public struct PosRulesTabDetails { }

    public class DeliveryContact { }
}
