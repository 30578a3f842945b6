/*
 * Sets process-wide ServicePointManager options: a server certificate is accepted only when no SSL
 * policy errors are reported, connections use TLS 1.2, and Expect: 100-continue is turned on.
 */
using System.Net.Security;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Wrapper
{
    public static class TLSValidator
    {
        private static bool OnValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        public static void OverrideValidation()
        {
            // Assignment replaces any earlier callback rather than adding one, so repeated calls
            // leave the same settings.
            ServicePointManager.ServerCertificateValidationCallback = OnValidateCertificate;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.Expect100Continue = true;
        }
    }
}
