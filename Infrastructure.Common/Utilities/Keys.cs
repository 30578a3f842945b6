/*
 * Holds API keys as static read-only strings, one per external service, for other code to
 * reference by field name.
 */
namespace Infrastructure.Common.Utilities
{
    public class Keys
    {
        public static readonly string _SHDApiKey = "<SHD_API_KEY>";
        public static readonly string _PMS2WEBAPIKey = "<PMS2WEBAPI_KEY>";
        public static readonly string _LOGSAPIKEY = "<LOGS_API_KEY>";
        public static readonly string _SEMPERAPIKEY = "<LORDALIA_API_KEY>";
        public static readonly string _SHORTURLAPIKEY = "<SHORT_URL_API_KEY>";
    }
}
