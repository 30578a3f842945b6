using AzurePortal;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Structs;
using Infrastructure.Common.Utilities;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Wrapper
{
    /// <summary>
    /// Each instance reuses one client and one request for every call, so calls on the same
    /// instance share headers and must not overlap. A call's body is dropped once its answer is
    /// in, so each call sends only its own.
    /// </summary>
    public class CommunicationWrapper : ICommunicationWrapper
    {
        /// <summary>
        /// Created once per instance with the base address; every method sends to this address plus
        /// the endpoint it is given.
        /// </summary>
        private RestClient _client;
        private RestRequest _request;
        private readonly string _ISSERVER = "1";


        /// <summary>
        ///  Constructor used to consume APIs when we need to provide user-credential.
        /// </summary>
        /// <param name="pApi"> By default the VenueID is -1 and IsServer is set to False.</param>
        public CommunicationWrapper(APIs pApi)
        {
            // The address can throw before the empty check: the development-machine branch throws
            // for an API it has no address for, and the config branch throws IOException when the
            // config file is missing.
            string _apiUrl = GetApiURI(pApi);

            if (string.IsNullOrEmpty(_apiUrl))
            {
                throw new ArgumentException("Connection string not set");
            }

            // This changes process-wide ServicePointManager settings, so every constructed wrapper
            // affects all other HTTP traffic in the process.
            TLSValidator.OverrideValidation();

            // 1200000 ms is 20 minutes; the same value is set again per request in the Get
            // methods.
            _client = new RestClient(_apiUrl) { Timeout = 1200000 };
            _request = new RestRequest { RequestFormat = DataFormat.Json };
            // VenueID defaults to -1 and IsServer to false here, so a SEMPERAPI client built this
            // way sends the session token "ServerToken-1" and no venue or server header.
            addHeaders(pApi);
        }

        /// <summary>
        ///  Constructor used to consume APIs when we need to provide user-credential.
        /// </summary>
        /// <param name="pApi"></param>
        public CommunicationWrapper(APIs pApi, String pAPIUrl, int pVenueID, bool pIsServer)
        {
            if (string.IsNullOrEmpty(pAPIUrl))
            {
                throw new ArgumentException("Connection string not set");
            }

            TLSValidator.OverrideValidation();

            _client = new RestClient(pAPIUrl) { Timeout = 1200000 };
            _request = new RestRequest { RequestFormat = DataFormat.Json };
            addHeaders(pApi, pVenueID, pIsServer);
        }


        /// <summary>
        /// Allow to create a new Communication Wrapper Client based on witch API will consume.
        /// </summary>
        /// <param name="pURL"></param>
        /// <param name="pCommonHeaders"></param>
        public CommunicationWrapper(string pURL, IDictionary<string, string> pCommonHeaders = null)
        {
            // Create client with hardcoded URL.
            _client = new RestClient(pURL) { Timeout = 1200000 };

            // Create re-usable restsharp request.
            _request = new RestRequest();

            if (pCommonHeaders != null)
            {
                foreach (string item in pCommonHeaders.Keys)
                {
                    string value;

                    // TryGetValue over the dictionary's own keys always succeeds, so every entry
                    // becomes a header.
                    if (pCommonHeaders.TryGetValue(item, out value)) { _request.AddHeader(item, value); }
                }
            }

            _request.AddHeader("Content-Type", "application/json; charset=utf-8");

            _request.RequestFormat = DataFormat.Json;
        }

        /// <summary>
        /// This method is responsible on populate the http headers based on witch API is going to be using.
        /// This method requires the correct API settings from Keys Class.
        /// </summary>
        /// <param name="pApi"></param>
        private void addHeaders(APIs pApi, int pVenueID = -1, bool pIsServer = false)
        {
            _request.AddHeader("Content-Type", "application/json; charset=utf-8");

            switch (pApi)
            {
                case APIs.SHD2WEB:
                    _request.AddHeader("x-api-key", Keys._SHDApiKey);
                    break;
                case APIs.PMS2WEB:
                    _request.AddHeader("x-api-key", Keys._PMS2WEBAPIKey);
                    break;
                case APIs.LOGSAPI:
                    _request.AddHeader("ApiKey", Keys._LOGSAPIKEY);
                    break;
                case APIs.SEMPERAPI:
                    _request.AddHeader("x-api-key", Keys._SEMPERAPIKEY);
                    // The token is the fixed prefix followed by the venue ID, so venue 12 gives
                    // "ServerToken12" and the default -1 gives "ServerToken-1".
                    _request.AddHeader("x-session-token", "ServerToken" + pVenueID);

                    // Only positive venue IDs are sent; zero and the -1 default omit the header.
                    if (pVenueID > 0)
                    {
                        _request.AddHeader("x-VenueID", pVenueID.ToString());
                    }

                    if (pIsServer)
                    {
                        _request.AddHeader("x-IsServer", this._ISSERVER);
                    }
                    break;
                case APIs.SHORTURL:
                    _request.AddHeader("x-api-key", Keys._SHORTURLAPIKEY);
                    break;
                // Unlisted APIs get only the Content-Type header and no key.
                default:
                    break;
            }
        }

        /// <summary>
        /// This static methos returns the correct API URL based on 
        /// given APIs Enum.
        /// </summary>
        /// <param name="pApi"></param>
        /// <returns></returns>
        private static string GetApiURI(APIs pApi)
        {
            // On a development machine only fixed localhost ports are used and no config file is
            // read.
            if (Methods.IsLordaliaDevelopmentPC())
            {
                switch (pApi)
                {
                    case APIs.SHD2WEB: return "https://localhost:44383";
                    case APIs.PMS2WEB: return "https://localhost:44381";
                    case APIs.LOGSAPI: return "https://localhost:44310";
                    case APIs.SHORTURL: return "https://localhost:44336";
                    case APIs.SEMPERAPI: return "https://localhost:44388";
                    default:
                        throw new Exception("Could not produce " + pApi + " link.");
                }
            }
            else
            {
                String _url = String.Empty;
                string _servicesLinks = AppDomain.CurrentDomain.BaseDirectory + "ServicesLinks.json";
                // A ServicesLinks.json next to the binaries takes priority; a listed API returns
                // its entry even when that entry is null or empty, and the empty check is left to
                // the constructor.
                if (File.Exists(_servicesLinks))
                {
                    var _jsonservicesLinks = JsonConvert.DeserializeObject<ServicesConfig>(File.ReadAllText(_servicesLinks));
                    switch (pApi)
                    {
                        case APIs.SHD2WEB: return _jsonservicesLinks.SHDAPI;
                        case APIs.PMS2WEB: return _jsonservicesLinks.PMS2WEBAPI;
                        case APIs.LOGSAPI: return _jsonservicesLinks.LOGSAPI;
                        case APIs.SHORTURL: return _jsonservicesLinks.SHORTURLAPI;
                        case APIs.SEMPERAPI: return _jsonservicesLinks.SEMPERAPI;
                    }
                }

                // SEMPERAPI has no environment setting, so without ServicesLinks.json it always
                // falls through to LordaliaConfig.json.
                switch (pApi)
                {
                    case APIs.SHD2WEB:
                        _url = HostedServices.GetEnvironmentVariable(HostedServices.ConnType.SHDAPI);
                        break;
                    case APIs.PMS2WEB:
                        _url = HostedServices.GetEnvironmentVariable(HostedServices.ConnType.PMS2WEBAPI);
                        break;
                    case APIs.LOGSAPI:
                        _url = HostedServices.GetEnvironmentVariable(HostedServices.ConnType.LOGSAPI);
                        break;
                    case APIs.SHORTURL:
                        _url = HostedServices.GetEnvironmentVariable(HostedServices.ConnType.SHORTURLAPI);
                        break;
                }

                // LordaliaConfig.json is read from the parent of the base directory and is only
                // consulted when no hosting setting was found.
                if (String.IsNullOrEmpty(_url))
                {
                    // Get Appsetting path
                    var configPath = AppDomain.CurrentDomain.BaseDirectory + @"..\LordaliaConfig.json";
                    if (!File.Exists(configPath))
                    {
                        // GetEntryAssembly is null in some hosts, such as a test runner; the project
                        // name is then left empty.
                        throw new IOException("CommunicationWrapper could not read LordaliaConfig - From Project '" + Assembly.GetEntryAssembly()?.GetName().Name + "'");
                    }
                    // Deserialize JSON file to be properly read.
                    var json = JsonConvert.DeserializeObject<LordaliaConfig>(File.ReadAllText(configPath));

                    // LOGSAPI and SEMPERAPI have no entry here and fall through returning an empty
                    // string, which the URI constructor rejects.
                    switch (pApi)
                    {
                        case APIs.SHD2WEB: return json.SHD2WEB;
                        case APIs.PMS2WEB: return json.PMS2Web;
                        case APIs.SHORTURL: return json.ShortURLAPI;
                    }
                }

                return _url;
            }

        }

        #region GET

        /// <summary>
        /// This method will only request data from the API.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <returns></returns>
        public T Get<T>(string endpoint)
        {
            // Assing API method and give it a 20 min Timeout
            _request.Resource = endpoint;
            _request.Timeout = 1200000;
            _request.Method = Method.GET;

            // Execute request
            IRestResponse response = _client.Execute(_request);

            // Validate and return
            ValidateResponseStatus(response);
            // A 204 response passes validation with empty content, which deserializes to the
            // default of T.
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        /// <summary>
        /// This method will request data from the API.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <returns></returns>
        public T GetXML<T>(string endpoint)
        {
            // Assing API method and give it a 20 min Timeout
            _request.Resource = endpoint;
            _request.Timeout = 1200000;
            _request.Method = Method.GET;

            // Execute request
            IRestResponse response = _client.Execute(_request);

            // Validate and return
            ValidateResponseStatus(response);

            // Uses RestSharp's XML deserializer on the raw response instead of JSON.NET; GetXML is
            // not part of ICommunicationWrapper.
            var deserializer = new RestSharp.Deserializers.XmlDeserializer();

            return deserializer.Deserialize<T>(response);
        }

        /// <summary>
        /// This method will only request data from the API asynchronously.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <returns></returns>
        public async Task<T> GetAsync<T>(string endpoint)
        {
            // Assing API method and give it a 20 min Timeout
            _request.Resource = endpoint;
            _request.Timeout = 1200000;
            _request.Method = Method.GET;

            // Execute request
            var response = await _client.ExecuteGetTaskAsync(_request);

            // Validate and return
            ValidateResponseStatus(response);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        #endregion

        #region POST

        /// <summary>
        /// This method will post given data in to the API.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pEndpoint"></param>
        /// <param name="pData"></param>
        /// <returns></returns>
        public T Post<T>(string pEndpoint, object pData)
        {
            // Assing API method and the json body
            _request.Resource = pEndpoint;
            _request.Method = Method.POST;
            _request.AddParameter(CreateParameter(pData));

            // Execute 
            var response = _client.Execute(_request);

            // Validate and return
            ValidateResponseStatus(response);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        /// <summary>
        /// This method will post given data in to the API asynchronously.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pEndpoint"></param>
        /// <param name="pData"></param>
        /// <returns></returns>
        public async Task<T> PostAsync<T>(string pEndpoint, object pData)
        {
            // Assing API method and the json body
            _request.Resource = pEndpoint;
            _request.Method = Method.POST;
            _request.AddParameter(CreateParameter(pData));

            // Execute 
            var response = await _client.ExecutePostTaskAsync(_request);

            // Validate and return
            ValidateResponseStatus(response);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        #endregion

        #region PUT

        /// <summary>
        /// This method will put given data in to the API.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pEndpoint"></param>
        /// <param name="pData"></param>
        /// <returns></returns>
        public T Put<T>(string pEndpoint, object pData)
        {
            // Assing API method and the json body
            _request.Resource = pEndpoint;
            _request.Method = Method.PUT;
            _request.AddParameter(CreateParameter(pData));

            // Execute 
            var response = _client.Execute(_request);

            // Validate and return
            ValidateResponseStatus(response);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        /// <summary>
        /// This method will put given data in to the API asynchronously.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pEndpoint"></param>
        /// <param name="pData"></param>
        /// <returns></returns>
        public async Task<T> PutAsync<T>(string pEndpoint, object pData)
        {
            // Assing API method and the json body
            _request.Resource = pEndpoint;
            _request.Method = Method.PUT;
            _request.AddParameter(CreateParameter(pData));

            // Execute 
            var response = await Task.Run(() => _client.Execute(_request));

            // Validate and return
            ValidateResponseStatus(response);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        #endregion

        #region DELETE

        public T Delete<T>(string pEndpoint)
        {
            // Assing API method
            _request.Resource = pEndpoint;
            _request.Method = Method.DELETE;

            // Execute 
            var response = _client.Execute(_request);

            // Validate and return
            ValidateResponseStatus(response);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        public async Task<T> DeleteAsync<T>(string pEndpoint)
        {
            // Assing API method
            _request.Resource = pEndpoint;
            _request.Method = Method.DELETE;

            // Execute 
            var response = await Task.Run(() => _client.Execute(_request));

            // Validate and return
            ValidateResponseStatus(response);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// This method created the required Parameter object to indicate the API that we want tolet 
        /// it work with a JSON body.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="paramObject"></param>
        /// <returns></returns>
        private Parameter CreateParameter<T>(T paramObject)
        {
            // The name is used as the content type of the body, and the value is the
            // already-serialized JSON string.
            return new Parameter("application/json", JsonConvert.SerializeObject(paramObject), ParameterType.RequestBody);
        }

        /// <summary>
        /// This method analyze the response status in order to throw different exception types.
        /// </summary>
        /// <param name="pResponse"></param>
        private void ValidateResponseStatus(IRestResponse pResponse)
        {
            // Every call passes here once its answer is in: drop its body from the shared request.
            _request.Parameters.RemoveAll(p => p.Type == ParameterType.RequestBody);
            _request.Body = null;

            // Only 200 and 204 count as success; other 2xx codes such as 201 still fall through
            // and throw.
            if (IsSuccessful(pResponse) && (pResponse.StatusCode == HttpStatusCode.OK || pResponse.StatusCode == HttpStatusCode.NoContent))
            {
                return;
            }

            LordaliaExceptionDetails lordaliaExceptionDetails = new LordaliaExceptionDetails();

            // Status 0 means no HTTP response was received, such as a connection or timeout
            // failure, and it is reported as 400 Bad Request.
            if ((int)pResponse.StatusCode == 0)
            {
                LordaliaException lordaliaException = new LordaliaException()
                {
                    Message = (String.IsNullOrEmpty(pResponse.ErrorMessage) ? "Could not connect to API" : pResponse.ErrorMessage)
                };

                lordaliaExceptionDetails = new LordaliaExceptionDetails()
                {
                    Exception = lordaliaException,
                    Type = HttpStatusCode.BadRequest.ToString(),
                    Code = (int)HttpStatusCode.BadRequest
                };
            }
            else if (!IsSuccessful(pResponse) || pResponse.StatusCode != HttpStatusCode.OK)
            {
                LordaliaException lordaliaException = new LordaliaException();

                try
                {
                    // Check if the response binds with our LordaliaException
                    if (pResponse.Content.Contains("Message"))
                    {
                        // Cast to LordaliaException object
                        lordaliaException = JsonConvert.DeserializeObject<LordaliaException>(pResponse.Content);
                    }
                }
                catch
                {
                    // Throw the same exception
                    throw;
                }

                lordaliaExceptionDetails = new LordaliaExceptionDetails()
                {
                    Exception = lordaliaException,
                    Type = pResponse.StatusCode.ToString(),
                    Code = (int)pResponse.StatusCode
                };
            }

            // The error details travel as serialized JSON in the message of a plain Exception, so
            // callers must parse the message to get the code.
            throw new Exception(JsonConvert.SerializeObject(lordaliaExceptionDetails));

        }

        /// <summary>
        /// This method validation if the response got a successful response.
        /// </summary>
        /// <param name="pResponse"></param>
        private bool IsSuccessful(IRestResponse pResponse)
        {
            // Requires a 2xx code and a completed transfer; a 2xx with an aborted or failed
            // transfer is not successful.
            return (int)pResponse.StatusCode >= 200 && (int)pResponse.StatusCode <= 299 && pResponse.ResponseStatus == ResponseStatus.Completed;
        }

        /// <summary>
        /// This object holds the Lordalia custom exception details (for the console and API projects)
        /// </summary>
        private class LordaliaExceptionDetails
        {
            public LordaliaException Exception { get; set; }
            public string Type { get; set; }
            public int Code { get; set; }
        }

        /// <summary>
        /// This object holds the Lordalia custom exception properties
        /// </summary>
        private class LordaliaException
        {
            public string Message { get; set; }
            public string ExceptionMessage { get; set; }
            public string ExceptionType { get; set; }
            public string StackTrace { get; set; }
            public LordaliaException InnerException { get; set; }
        }

        #endregion


    }
}
