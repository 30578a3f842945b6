/*
 * Checks the shared helpers HostedServices, Methods and Result. Several tests change process-wide
 * state, such as environment variables, the private mIsHosted cache in Methods and its public
 * mTimeZoneID. They put it back in finally blocks so that tests running later see the defaults
 * again.
 */
using System;
using System.Net;
using System.Reflection;
using AzurePortal;
using Infrastructure.Common.Utilities;
using Xunit;

namespace Tests
{
    public class InfrastructureCommonTests : HostedTest
    {
        [Fact]
        public void GetEnvironmentVariable_ReadsTheProcessSettingUnderItsVariableName()
        {
            Environment.SetEnvironmentVariable("SEMPERAPI", "http://127.0.0.1:1/");
            Environment.SetEnvironmentVariable("COMMUNICATION_SERVICES_CONNECTION_STRING", "endpoint=mail");
            try
            {
                Assert.Equal("http://127.0.0.1:1/", HostedServices.GetEnvironmentVariable(HostedServices.ConnType.SEMPERAPI));
                Assert.Equal("endpoint=mail", HostedServices.GetEnvironmentVariable(HostedServices.ConnType.AZUREEMAIL));
                // A ConnType with no variable name gives an empty string, not null or an
                // exception.
                Assert.Equal("", HostedServices.GetEnvironmentVariable((HostedServices.ConnType)999));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SEMPERAPI", null);
                Environment.SetEnvironmentVariable("COMMUNICATION_SERVICES_CONNECTION_STRING", null);
            }
        }

        [Fact]
        public void GetConfigValue_ReadsAPropertyOfLordaliaConfigBesideTheBinariesFolder()
        {
            // With no LordaliaConfig file beside the binaries folder the value is null; TestFile
            // writes one for the using block.
            Assert.Null(Methods.GetConfigValue("SHD2WEB"));
            using (new TestFile(TestFile.LordaliaConfig, "{ \"SHD2WEB\": \"http://127.0.0.1:2/\" }"))
            {
                Assert.Equal("http://127.0.0.1:2/", Methods.GetConfigValue("SHD2WEB"));
                // PMS2Web is a LordaliaConfig property that this JSON leaves out, and
                // NoSuchSetting is no property at all; both give null.
                Assert.Null(Methods.GetConfigValue("PMS2Web"));
                Assert.Null(Methods.GetConfigValue("NoSuchSetting"));
            }
        }

        [Fact]
        public void WhereTheCodeRuns_IsNeitherHostedNorACompanyMachineHere()
        {
            Assert.False(Methods.IsAzureHosted());
            Assert.False(Methods.IsLordaliaPC());
            Assert.False(Methods.IsLordaliaTestingPC());
            Assert.False(Methods.IsLordaliaDevelopmentPC());
        }

        [Fact]
        public void Hosted_WhenAzureHostedIsOne_AndThenGetConfigValueReadsNoFile()
        {
            // mIsHosted caches the hosted check. Setting it to null makes IsAzureHosted read
            // AZUREHOSTED again, and the finally block clears it once more so that later tests do
            // not keep the hosted answer.
            FieldInfo lCache = typeof(Methods).GetField("mIsHosted", BindingFlags.NonPublic | BindingFlags.Static);
            Environment.SetEnvironmentVariable("AZUREHOSTED", "1");
            lCache.SetValue(null, null);
            try
            {
                using (new TestFile(TestFile.LordaliaConfig, "{ \"SHD2WEB\": \"http://127.0.0.1:2/\" }"))
                {
                    Assert.True(Methods.IsAzureHosted());
                    // Once the code counts as hosted, the config file is not read even though it
                    // exists.
                    Assert.Null(Methods.GetConfigValue("SHD2WEB"));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("AZUREHOSTED", null);
                lCache.SetValue(null, null);
            }
        }

        [Fact]
        public void GetCurrentIP_AndIsConnectedToInternet()
        {
            // Only the form is checked: any text that IPAddress.TryParse accepts passes.
            Assert.True(IPAddress.TryParse(Methods.GetCurrentIP(), out _));
            // The name it looks up is a reserved one that no resolver answers.
            Assert.False(Methods.IsConnectedToInternet());
        }

        [Fact]
        public void GetCurrentDate_IsTheTimeInTheZoneNamed()
        {
            string lDefault = Methods.mTimeZoneID;
            // Asia/Kolkata has a fixed offset of UTC+5:30, which is 330 minutes with no daylight
            // saving, so the range 329 to 331 leaves room for the time between the GetCurrentDate
            // and UtcNow reads.
            Methods.mTimeZoneID = "Asia/Kolkata";
            try
            {
                TimeSpan lOffset = Methods.GetCurrentDate() - DateTime.UtcNow;
                Assert.InRange(lOffset.TotalMinutes, 329, 331);
            }
            finally
            {
                Methods.mTimeZoneID = lDefault;
            }
        }

        [Fact]
        public void Result_OkCarriesTheValue_ErrorCarriesTheMessagesAndNoValue()
        {
            // Ok gives Success, the value and an empty Errors list. Error gives no Success, the
            // default value (null for string) and the message as its only error.
            Result<int> lOk = Result<int>.Ok(5);
            Assert.True(lOk.Success);
            Assert.Equal(5, lOk.Data);
            Assert.Empty(lOk.Errors);

            Result<string> lError = Result<string>.Error("Venue not found");
            Assert.False(lError.Success);
            Assert.Null(lError.Data);
            Assert.Equal(new[] { "Venue not found" }, lError.Errors);
        }
    }
}
