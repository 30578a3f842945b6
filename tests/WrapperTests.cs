/*
 * Runs CommunicationWrapper against real local HTTP servers: Recorder instances log each request,
 * and ApiStandIn keeps and returns JSON. The tests check where the wrapper takes its address from,
 * which headers each API gets, what body each call sends, and how answers and failures come back.
 * A failure surfaces as a plain Exception whose message is JSON with Code, Type and
 * Exception.Message. Settings files and the SHDAPI environment variable are set only inside using
 * blocks or try/finally, so the tests, which run one at a time, never see each other's settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Threading.Tasks;
using AzurePortal;
using Infrastructure.Common.Enums;
using Infrastructure.Common.IntegrationsAPI.Models;
using Infrastructure.Common.Utilities;
using Newtonsoft.Json.Linq;
using Stubs;
using Wrapper;
using Xunit;

namespace Tests
{
    public class WrapperTests : HostedTest
    {
        /// <summary>
        /// Assert.Throws matches the exact type, so this also checks that the wrapper throws
        /// Exception itself and not a subclass.
        /// </summary>
        static JObject ErrorOf(Action pCall) => JObject.Parse(Assert.Throws<Exception>(pCall).Message);

        [Fact]
        public void Address_FromServicesLinks_ThenTheHostingSetting_ThenLordaliaConfig()
        {
            // Each Recorder listens on its own free port, so the recorder that received a request
            // shows which source supplied the address.
            using (var lLinks = new Recorder())
            using (var lHosting = new Recorder())
            using (var lConfig = new Recorder())
            {
                // The SHDAPI variable is the hosting setting that SHD2WEB reads.
                Environment.SetEnvironmentVariable("SHDAPI", lHosting.Url);
                try
                {
                    // Both keys point at lConfig, so that any call falling through to
                    // LordaliaConfig.json lands there.
                    using (new TestFile(TestFile.LordaliaConfig, "{ \"SHD2WEB\": \"" + lConfig.Url + "\", \"PMS2Web\": \"" + lConfig.Url + "\" }"))
                    {
                        // The key in ServicesLinks.json is also SHDAPI, and while this file exists
                        // it wins over the environment variable.
                        using (new TestFile(TestFile.ServicesLinks, "{ \"SHDAPI\": \"" + lLinks.Url + "\" }"))
                        {
                            new CommunicationWrapper(APIs.SHD2WEB).Get<object>("api/links");
                        }
                        // With ServicesLinks.json removed, SHD2WEB uses the variable. PMS2WEB has
                        // no variable set, so it falls through to LordaliaConfig.json.
                        new CommunicationWrapper(APIs.SHD2WEB).Get<object>("api/hosting");
                        new CommunicationWrapper(APIs.PMS2WEB).Get<object>("api/config");
                    }
                }
                finally
                {
                    // The variable is cleared even on failure, so that later tests do not pick up
                    // this address.
                    Environment.SetEnvironmentVariable("SHDAPI", null);
                }
                // Assert.Single also proves that each source was used exactly once.
                Assert.Equal("/api/links", Assert.Single(lLinks.Requests).Path);
                Assert.Equal("/api/hosting", Assert.Single(lHosting.Requests).Path);
                Assert.Equal("/api/config", Assert.Single(lConfig.Requests).Path);
                Assert.Equal(Keys._PMS2WEBAPIKey, lConfig.LastHeaders["x-api-key"]);
            }
        }

        [Fact]
        public void Address_Missing_ThrowsIOExceptionWithoutConfig_AndArgumentExceptionWhenEmpty()
        {
            // With no LordaliaConfig.json in place, resolving the address fails with IOException.
            Assert.Throws<IOException>(() => new CommunicationWrapper(APIs.SHORTURL));
            using (new TestFile(TestFile.LordaliaConfig, "{ \"SHD2WEB\": \"\" }"))
            {
                // An empty value counts as missing, the same as an absent key.
                Assert.Throws<ArgumentException>(() => new CommunicationWrapper(APIs.SHD2WEB));
                // LOGSAPI has no entry in LordaliaConfig.json.
                Assert.Throws<ArgumentException>(() => new CommunicationWrapper(APIs.LOGSAPI));
            }
            // An empty address passed directly is rejected in the same way.
            Assert.Throws<ArgumentException>(() => new CommunicationWrapper(APIs.SEMPERAPI, "", 12, true));
        }

        [Fact]
        public void Headers_EachApisKey_AndSempersTokenVenueAndServer()
        {
            using (var lServer = new Recorder())
            {
                // The four-argument form takes the API, the address, a venue id and a server flag.
                // SHD2WEB sends its key but no session token.
                new CommunicationWrapper(APIs.SHD2WEB, lServer.Url, 12, true).Get<object>("a");
                Assert.Equal(Keys._SHDApiKey, lServer.LastHeaders["x-api-key"]);
                Assert.Null(lServer.LastHeaders["x-session-token"]);
                new CommunicationWrapper(APIs.PMS2WEB, lServer.Url, 12, true).Get<object>("a");
                Assert.Equal(Keys._PMS2WEBAPIKey, lServer.LastHeaders["x-api-key"]);
                new CommunicationWrapper(APIs.LOGSAPI, lServer.Url, 12, true).Get<object>("a");
                // LOGSAPI sends its key under ApiKey instead of x-api-key.
                Assert.Equal(Keys._LOGSAPIKEY, lServer.LastHeaders["ApiKey"]);
                Assert.Null(lServer.LastHeaders["x-api-key"]);
                new CommunicationWrapper(APIs.SHORTURL, lServer.Url, 12, true).Get<object>("a");
                Assert.Equal(Keys._SHORTURLAPIKEY, lServer.LastHeaders["x-api-key"]);

                new CommunicationWrapper(APIs.SEMPERAPI, lServer.Url, 12, true).Get<object>("a");
                Assert.Equal(Keys._SEMPERAPIKEY, lServer.LastHeaders["x-api-key"]);
                // The token is "ServerToken" followed by the venue id: venue 12 gives
                // ServerToken12.
                Assert.Equal("ServerToken12", lServer.LastHeaders["x-session-token"]);
                Assert.Equal("12", lServer.LastHeaders["x-VenueID"]);
                Assert.Equal("1", lServer.LastHeaders["x-IsServer"]);

                // With venue 0 and false, the token still carries the 0, but neither x-VenueID nor
                // x-IsServer is sent.
                new CommunicationWrapper(APIs.SEMPERAPI, lServer.Url, 0, false).Get<object>("a");
                Assert.Equal("ServerToken0", lServer.LastHeaders["x-session-token"]);
                Assert.Null(lServer.LastHeaders["x-VenueID"]);
                Assert.Null(lServer.LastHeaders["x-IsServer"]);

                using (new TestFile(TestFile.ServicesLinks, "{ \"SEMPERAPI\": \"" + lServer.Url + "\" }"))
                {
                    // Without a venue argument, the venue is -1, which gives the token
                    // ServerToken-1.
                    new CommunicationWrapper(APIs.SEMPERAPI).Get<object>("a");
                }
                Assert.Equal("ServerToken-1", lServer.LastHeaders["x-session-token"]);
                Assert.Null(lServer.LastHeaders["x-VenueID"]);
            }
        }

        [Fact]
        public void AnyAddress_WithCommonHeaders()
        {
            using (var lServer = new Recorder())
            {
                var lHeaders = new Dictionary<string, string> { { "x-api-key", "partner" }, { "x-Channel", "web" } };
                // The address-and-headers form sends exactly the given headers and appends the
                // path to the address.
                new CommunicationWrapper(lServer.Url, lHeaders).Get<object>("api/any");
                Assert.Equal("/api/any", lServer.Requests[0].Path);
                Assert.Equal("partner", lServer.LastHeaders["x-api-key"]);
                Assert.Equal("web", lServer.LastHeaders["x-Channel"]);
            }
        }

        [Fact]
        public void EachCall_SendsOnlyItsOwnBody()
        {
            using (var lServer = new Recorder())
            {
                // One wrapper serves all four calls, so this shows that no body carries over from
                // one call to the next.
                var lWrapper = new CommunicationWrapper(APIs.SEMPERAPI, lServer.Url, 12, true);
                lWrapper.Post<object>("api/a", new { n = 1 });
                lWrapper.Post<object>("api/b", new { n = 2 });
                lWrapper.Put<object>("api/c", new { n = 3 });
                lWrapper.Get<object>("api/d");
                // The GET sends an empty body.
                Assert.Equal(new[] { "{\"n\":1}", "{\"n\":2}", "{\"n\":3}", "" }, lServer.Requests.ConvertAll(r => r.Body));
                Assert.Equal("GET", lServer.Requests[3].Method);
            }
        }

        [Fact]
        public async Task GetPostPutDelete_AndTheirAsyncForms_ReadAndSendJson()
        {
            int lPort = Recorder.FreePort();
            var lApi = new ApiStandIn(lPort);
            lApi.Start();
            try
            {
                // This address has no trailing "/", unlike the Recorder URLs, and the relative
                // paths still resolve.
                var lWrapper = new CommunicationWrapper(APIs.SEMPERAPI, "http://127.0.0.1:" + lPort, 12, false);
                var lRoom = new OpenAPIRoomInfoModel { Name = "Sea view", Description = "Double" };

                // Put stores the room and the same URL reads it back. Delete returns the removed
                // item.
                Assert.Equal("Sea view", lWrapper.Put<OpenAPIRoomInfoModel>("api/rooms/1", lRoom).Name);
                Assert.Equal("Double", lWrapper.Get<OpenAPIRoomInfoModel>("api/rooms/1").Description);
                Assert.Equal("Sea view", lWrapper.Post<OpenAPIRoomInfoModel>("api/rooms/2", lRoom).Name);
                Assert.Equal("Sea view", lWrapper.Delete<OpenAPIRoomInfoModel>("api/rooms/2").Name);

                // The async forms round-trip a bare bool as well as a model.
                Assert.True(await lWrapper.PutAsync<bool>("api/flags/3", true));
                Assert.True(await lWrapper.GetAsync<bool>("api/flags/3"));
                Assert.Equal(5, (await lWrapper.PostAsync<AutomatedCorrespondence>("api/sent/4", new AutomatedCorrespondence { ReservationID = 5 })).ReservationID);
                Assert.Equal(5, (await lWrapper.DeleteAsync<AutomatedCorrespondence>("api/sent/4")).ReservationID);

                // After the Delete, nothing is stored at this path, so the server's 404 message
                // comes back inside the error JSON.
                JObject lError = ErrorOf(() => lWrapper.Get<object>("api/sent/4"));
                Assert.Equal(404, (int)lError["Code"]);
                Assert.Equal("NotFound", (string)lError["Type"]);
                Assert.Equal("Nothing is stored at /api/sent/4.", (string)lError["Exception"]["Message"]);
            }
            finally
            {
                lApi.Stop();
            }
        }

        [Fact]
        public void GetXML_ReadsAnXmlAnswer()
        {
            // This Recorder answers every request with XML, for GetXML to deserialize.
            using (var lServer = new Recorder(200, "<OpenAPIRoomInfoModel><Name>Sea view</Name><Description>Double</Description></OpenAPIRoomInfoModel>", "application/xml"))
            {
                var lRoom = new CommunicationWrapper(APIs.PMS2WEB, lServer.Url, 0, false).GetXML<OpenAPIRoomInfoModel>("api/rooms/1");
                Assert.Equal("Sea view", lRoom.Name);
                Assert.Equal("Double", lRoom.Description);
            }
        }

        [Fact]
        public void Status_OnlyOkAndNoContentSucceed()
        {
            using (var lNoContent = new Recorder(204, ""))
            using (var lCreated = new Recorder(201, "{ \"Id\": 1 }"))
            using (var lFailed = new Recorder(500, "{ \"Message\": \"Venue is closed\" }"))
            {
                // A 204 with an empty body gives null, not an error.
                Assert.Null(new CommunicationWrapper(lNoContent.Url).Get<object>("a"));

                // A 201 counts as a failure. Message is null because that answer's JSON has no
                // Message field.
                JObject lError = ErrorOf(() => new CommunicationWrapper(lCreated.Url).Post<object>("a", 1));
                Assert.Equal(201, (int)lError["Code"]);
                Assert.Null((string)lError["Exception"]["Message"]);

                // Type is the HttpStatusCode name, and the server's Message is copied into
                // Exception.Message.
                lError = ErrorOf(() => new CommunicationWrapper(lFailed.Url).Delete<object>("a"));
                Assert.Equal(500, (int)lError["Code"]);
                Assert.Equal("InternalServerError", (string)lError["Type"]);
                Assert.Equal("Venue is closed", (string)lError["Exception"]["Message"]);
            }
        }

        [Fact]
        public void NoAnswer_IsReportedAsCode400()
        {
            // Nothing listens on the freed port, so the connection fails, and that is reported as
            // 400 BadRequest with a non-empty message.
            JObject lError = ErrorOf(() => new CommunicationWrapper(APIs.SEMPERAPI, "http://127.0.0.1:" + Recorder.FreePort(), 12, true).Get<object>("a"));
            Assert.Equal(400, (int)lError["Code"]);
            Assert.Equal("BadRequest", (string)lError["Type"]);
            Assert.False(string.IsNullOrEmpty((string)lError["Exception"]["Message"]));
        }

        [Fact]
        public void AddressedWrappers_SetTls12AndTheCertificateCheck()
        {
            // Both settings are set to other values first, so the asserts below show that the
            // constructor alone set them. The constructor does not contact the server.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11;
            ServicePointManager.ServerCertificateValidationCallback = null;
            new CommunicationWrapper(APIs.SHORTURL, "https://127.0.0.1:1", 0, false);
            Assert.Equal(SecurityProtocolType.Tls12, ServicePointManager.SecurityProtocol);
            // The callback accepts a certificate only when there are no policy errors.
            Assert.True(ServicePointManager.ServerCertificateValidationCallback(null, null, null, SslPolicyErrors.None));
            Assert.False(ServicePointManager.ServerCertificateValidationCallback(null, null, null, SslPolicyErrors.RemoteCertificateNameMismatch));
        }

        /// <summary>
        /// A local subclass of AutomatedCorrespondenceSentModel, used as the JSON model in the
        /// async Post and Delete calls.
        /// </summary>
        class AutomatedCorrespondence : Infrastructure.Common.AutomatedCorrespondenceSentModel { }
    }
}
