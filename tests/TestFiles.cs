using System;
using System.IO;
using System.Reflection;
using Xunit;

// The tests share the process's settings files, environment and ports, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The base of every test class. Under Mono the test host gives the tests' AppDomain a base
    /// directory without the trailing separator that .NET Framework ends it with, and the code
    /// appends file names to it directly; this puts the separator back once.
    /// </summary>
    public abstract class HostedTest
    {
        static HostedTest()
        {
            string lBase = AppDomain.CurrentDomain.BaseDirectory;
            if (!lBase.EndsWith("/"))
            {
                PropertyInfo lSetup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
                ((AppDomainSetup)lSetup.GetValue(AppDomain.CurrentDomain)).ApplicationBase = lBase + "/";
            }
        }
    }

    /// <summary>
    /// Places a settings file where the code looks for it, and removes it again on Dispose.
    /// </summary>
    sealed class TestFile : IDisposable
    {
        public static readonly string LordaliaConfig = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "LordaliaConfig.json"));
        public static readonly string ServicesLinks = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServicesLinks.json");

        readonly string mPath;

        public TestFile(string pPath, string pContent)
        {
            mPath = pPath;
            File.WriteAllText(pPath, pContent);
        }

        public void Dispose() => File.Delete(mPath);
    }
}
