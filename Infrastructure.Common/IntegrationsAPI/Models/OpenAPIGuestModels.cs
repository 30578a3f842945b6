namespace Infrastructure.Common.IntegrationsAPI.Models
{
    /// <summary>
    /// Guest lists of the reservation models; only their names are used here.
    /// </summary>
    public class OpenAPIWebGuestModel { }

    public class OpenAPIWebGuestInfoModel { }

    public class OpenAPIResContactModel { }

    public class OpenAPIPOSTCRSGuestDetailModel { }

    public class OpenAPIPMSGuestModel { }

    public class OpenAPIGuestInfoModel { }
}
