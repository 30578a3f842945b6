// Stand-in for the product's REST API (SHD2WEB, PMS2WEB, LOGSAPI, SEMPERAPI, SHORTURL), which
// can't be had here. It keeps what it is sent in memory, keyed by path: PUT and POST store the
// JSON body, GET reads it back, DELETE removes it. A call without an API key header is refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Stubs
{
    public class ApiStandIn
    {
        private readonly HttpListener mListener = new HttpListener();
        private readonly Dictionary<string, string> mStore = new Dictionary<string, string>();

        public ApiStandIn(int pPort)
        {
            mListener.Prefixes.Add("http://127.0.0.1:" + pPort + "/");
        }

        public void Start()
        {
            mListener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            mListener.Close();
        }

        private void serve()
        {
            while (true)
            {
                HttpListenerContext lContext;
                try
                {
                    lContext = mListener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                answer(lContext);
            }
        }

        private void answer(HttpListenerContext pContext)
        {
            HttpListenerRequest lRequest = pContext.Request;
            string lBody = new StreamReader(lRequest.InputStream, Encoding.UTF8).ReadToEnd();
            string lPath = lRequest.Url.AbsolutePath;
            Console.WriteLine(lRequest.HttpMethod + " " + lPath + " venue=" + lRequest.Headers["x-VenueID"] + " " + lBody);

            int lStatus = 200;
            string lAnswer;
            if (lRequest.Headers["x-api-key"] == null && lRequest.Headers["ApiKey"] == null)
            {
                lStatus = 401;
                lAnswer = message("No API key was sent.");
            }
            else
            {
                lock (mStore)
                {
                    switch (lRequest.HttpMethod)
                    {
                        case "PUT":
                        case "POST":
                            mStore[lPath] = lBody;
                            lAnswer = lBody;
                            break;
                        case "GET":
                        case "DELETE":
                            if (mStore.TryGetValue(lPath, out lAnswer))
                            {
                                if (lRequest.HttpMethod == "DELETE") { mStore.Remove(lPath); }
                            }
                            else
                            {
                                lStatus = 404;
                                lAnswer = message("Nothing is stored at " + lPath + ".");
                            }
                            break;
                        default:
                            lStatus = 405;
                            lAnswer = message(lRequest.HttpMethod + " is not served.");
                            break;
                    }
                }
            }

            byte[] lBytes = Encoding.UTF8.GetBytes(lAnswer);
            pContext.Response.StatusCode = lStatus;
            pContext.Response.ContentType = "application/json; charset=utf-8";
            pContext.Response.ContentLength64 = lBytes.Length;
            pContext.Response.OutputStream.Write(lBytes, 0, lBytes.Length);
            pContext.Response.Close();
        }

        private static string message(string pText)
        {
            return JsonConvert.SerializeObject(new { Message = pText });
        }
    }
}
