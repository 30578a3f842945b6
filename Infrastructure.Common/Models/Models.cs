namespace Infrastructure.Common.Models
{
    /// <summary>
    /// Models carried inside the shared structs; only their names are used here.
    /// </summary>
    public class SdhQuoteModel { }

    public class SdhReservationModel { }

    public class StructuredReservationModel { }

    public class SdhTransactionModel { }

    public class SdhTerminalModel { }

    public class SdhPosTabModel { }

    public class SdlVenueInfoModel { }

    public class SdlPaymentTypeModel { }

    public class SdlPOSRateRulesModel { }

    public class SdlContactModel { }

    public class BrameviaTransactionModel { }

    public class BrameviaProductModel { }

    public class BrameviaPosTabModel { }
}
