/*
 * Static helpers that detect the host environment, resolve network details, read local
 * configuration and give the current local time. Environment checks cache their answer in static
 * nullable fields, so each probe runs at most once per process. The testing-PC check depends on
 * the domain check, and GetConfigValue depends on the hosted check.
 */
using Infrastructure.Common.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using AzurePortal;

namespace Infrastructure.Common.Utilities
{
    public class Methods
    {
        /// <summary>
        /// Hard-coded to false, so no machine is treated as a development PC.
        /// </summary>
        public static bool IsLordaliaDevelopmentPC()
        {
            return false;
        }

        /// <summary>
        /// Null means not yet probed; once set, the stored value is returned without probing again.
        /// </summary>
        private static bool? mIsLordaliaPC = null;
        private static bool? mIsLordaliaTestingPC = null;

        public static bool IsLordaliaTestingPC()
        {
            // Machine names are checked only on domain-joined PCs. Otherwise false is returned
            // without setting the cache, which costs little because the domain check is itself
            // cached.
            if (IsLordaliaPC())
            {
                if (!mIsLordaliaTestingPC.HasValue)
                {
                    List<string> lTestPCs = new List<string>() { "Morgan", "Quinn", "Riley", "Avery" };
                    // Matching is a case-insensitive substring test, so a machine name counts if
                    // it contains any listed entry anywhere.
                    string lCompName = Environment.MachineName.Trim().ToLower();
                    for (int i = 0; i < lTestPCs.Count; i++)
                    {
                        if (lCompName.Contains(lTestPCs[i].ToLower()))
                        {
                            mIsLordaliaTestingPC = true;
                            return mIsLordaliaTestingPC.Value;
                        }
                    }
                    mIsLordaliaTestingPC = false;
                    return mIsLordaliaTestingPC.Value;
                }
                else
                    return mIsLordaliaTestingPC.Value;
            }
            return false;
        }

        public static bool IsLordaliaPC()
        {
            if (!mIsLordaliaPC.HasValue)
            {
                try
                {
                    // Using PowerShell to get the domain
                    using Process process = new Process
                    {
                        StartInfo =
                        {
                            FileName = "powershell.exe",
                            Arguments = "-NoProfile -NonInteractive -Command \"(Get-CimInstance Win32_ComputerSystem).Domain\"",
                            UseShellExecute = false,
                            RedirectStandardOutput = true,
                            WindowStyle = ProcessWindowStyle.Hidden,
                            CreateNoWindow = true
                        }
                    };

                    process.Start();
                    // Reading all output before WaitForExit avoids a deadlock when the child
                    // process fills the redirected output buffer.
                    string domain = process.StandardOutput.ReadToEnd().Trim();
                    process.WaitForExit();

                    // The domain is upper-cased before the comparison, so the match ignores case.
                    if (!string.IsNullOrEmpty(domain) && domain.ToUpper() == "LORDALIA")
                    {
                        mIsLordaliaPC = true;
                    }
                    else
                    {
                        mIsLordaliaPC = false;
                    }
                }
                catch
                {
                    // Any failure, such as PowerShell being unavailable, is cached as false.
                    mIsLordaliaPC = false;
                }
            }
            return mIsLordaliaPC.Value;
        }

        public static string GetCurrentIP()
        {
            // Takes the first IPv4 address in resolver order and otherwise falls back to the first
            // entry of any family; the host must resolve to at least one address.
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress localIpAddress = host.AddressList[0];
            for (int i = 0; i < host.AddressList.Length; i++)
            {
                if (host.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    localIpAddress = host.AddressList[i];
                    break;
                }
            }
            return localIpAddress.ToString();
        }

        public static bool IsConnectedToInternet()
        {
            try
            {
                // Only DNS resolution of a fixed host is tested; any exception, not only a network
                // error, yields false.
                Dns.GetHostEntry("services.example");
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool? mIsHosted = null;

        public static bool IsAzureHosted()
        {
            if (!mIsHosted.HasValue)
            {
                try
                {
                    // An unset variable gives null, which is not "1", so the host counts as hosted
                    // only for that exact value.
                    mIsHosted = AzurePortal.HostedServices.GetEnvironmentVariable(AzurePortal.HostedServices.ConnType.AZUREHOSTED) == "1";
                }
                catch
                {
                    mIsHosted = false;
                }
            }
            return mIsHosted.Value;
        }

        public static object GetConfigValue(string pProperty)
        {
            if (!IsAzureHosted())
            {
                // The JSON file is looked for one directory above the application base directory,
                // and it is re-read and deserialized on every call.
                string lPath = AppDomain.CurrentDomain.BaseDirectory + "..\\LordaliaConfig.json";
                if (File.Exists(lPath))
                {
                    // Lookup is by exact, case-sensitive property name. Null is returned when
                    // hosted, when the file is missing or when no such property exists.
                    PropertyInfo lProp = typeof(LordaliaConfig).GetProperty(pProperty);
                    if (lProp != null)
                    {
                        return lProp.GetValue(JsonConvert.DeserializeObject<LordaliaConfig>(File.ReadAllText(lPath)));
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A Windows time zone ID; FindSystemTimeZoneById throws if the host does not know it.
        /// </summary>
        public static string mTimeZoneID { get; set; } = "South Africa Standard Time";

        public static DateTime GetCurrentDate()
        {
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById(mTimeZoneID));
        }
    }
}
