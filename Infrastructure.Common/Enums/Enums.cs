namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// The product's REST APIs that CommunicationWrapper addresses.
    /// </summary>
    public enum APIs
    {
        SHD2WEB,
        PMS2WEB,
        LOGSAPI,
        SEMPERAPI,
        SHORTURL
    }

    /// <summary>
    /// Property types of the shared structs; their values travel as numbers in JSON.
    /// </summary>
    public enum tranType { }

    public enum MeasurementTypes { }

    public enum ReturnedTypes { }

    public enum SlipTypes { }

    public enum ReportAccountingType { }

    public enum OnlineOrderPaymentOption { }
}
