using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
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
            if (!lBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                PropertyInfo lSetup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
                ((AppDomainSetup)lSetup.GetValue(AppDomain.CurrentDomain)).ApplicationBase = lBase + Path.DirectorySeparatorChar;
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

namespace Tests
{
    /// <summary>
    /// A plain HTTP server on 127.0.0.1 that keeps each request it gets and answers all of them
    /// with the status, content type and body it is given.
    /// </summary>
    sealed class Recorder : IDisposable
    {
        public readonly List<(string Method, string Path, NameValueCollection Headers, string Body)> Requests = new List<(string, string, NameValueCollection, string)>();
        public readonly string Url = "http://127.0.0.1:" + FreePort() + "/";
        readonly HttpListener mListener = new HttpListener();

        public Recorder(int pStatus = 200, string pAnswer = "{}", string pContentType = "application/json")
        {
            mListener.Prefixes.Add(Url);
            mListener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext lContext = mListener.GetContext();
                        HttpListenerRequest lRequest = lContext.Request;
                        lock (Requests) Requests.Add((lRequest.HttpMethod, lRequest.Url.AbsolutePath, lRequest.Headers, new StreamReader(lRequest.InputStream).ReadToEnd()));
                        byte[] lBytes = Encoding.UTF8.GetBytes(pAnswer);
                        lContext.Response.StatusCode = pStatus;
                        lContext.Response.ContentType = pContentType;
                        lContext.Response.OutputStream.Write(lBytes, 0, lBytes.Length);
                        lContext.Response.Close();
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
        }

        public NameValueCollection LastHeaders => Requests[Requests.Count - 1].Headers;

        public static int FreePort()
        {
            var lProbe = new TcpListener(IPAddress.Loopback, 0);
            lProbe.Start();
            int lPort = ((IPEndPoint)lProbe.LocalEndpoint).Port;
            lProbe.Stop();
            return lPort;
        }

        public void Dispose() => mListener.Close();
    }
}
