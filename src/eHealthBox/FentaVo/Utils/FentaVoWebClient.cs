/*
 * Wraps the HTTP calls to three remote services: a login service, an eHealthBox service and a web
 * API. Each public method builds a URL from one base address fixed in the constructor and sends
 * the request through a fresh WebClient, as a JSON body by POST or as a query string by GET. It
 * then writes the JSON reply into a response object the caller supplies, mostly with
 * JsonConvert.PopulateObject. The instance holds no state beyond the three base addresses.
 */
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using FentaVo.Common.Extensions;
using FentaVo.eHealthBox.FentaVo.DTO;

namespace FentaVo.eHealthBox.FentaVo.Utils
{
    public class FentaVoWebClient : IFentaVoWebClient
    {
        /// <summary>
        /// Paths such as "/Token/Nonce" are appended directly, so a configured base address ending
        /// in "/" would produce a double slash in every URL.
        /// </summary>
        private readonly string _eHealthBoxWebserviceEndPoint;
        private readonly string _loginWebserviceEndPoint;
        private readonly string _webApiWebServiceEndpoint;

        /// <summary>
        /// An endpoint set in the host's appSettings (FentaVoLoginEndPoint, FentaVoEHealthBoxEndPoint,
        /// FentaVoWebApiEndPoint) wins; otherwise the flag picks between two sets of endpoints.
        /// </summary>
        public FentaVoWebClient(bool aIsTestOmgeving)
        {
            _loginWebserviceEndPoint = ConfigurationManager.AppSettings["FentaVoLoginEndPoint"] ?? (aIsTestOmgeving ? "https://test.portal.example/loginws_v1" : "https://my.portal.example/loginws_v1");
            _eHealthBoxWebserviceEndPoint = ConfigurationManager.AppSettings["FentaVoEHealthBoxEndPoint"] ?? (aIsTestOmgeving ? "https://ts.portal.example/19_6-ehealth" : "https://atx.portal.example/ehealth_v2");
            _webApiWebServiceEndpoint = ConfigurationManager.AppSettings["FentaVoWebApiEndPoint"] ?? (aIsTestOmgeving ? "https://test.portal.example/webapi-test" : "https://my.portal.example/v1-WebAPI");
        }

        public virtual string GetNonce()
        {
            // A plain GET without JSON headers whose reply must be a JSON object; the Nonce
            // property is returned, or null if the reply has no such property.
            using (var aWebClient = new WebClient())
            {
                aWebClient.Headers.Clear();
                aWebClient.Headers["Content-Type"] = "";
                var aResponseText = aWebClient.DownloadString(_loginWebserviceEndPoint + "/Token/Nonce");
                return (string)((JObject)JsonConvert.DeserializeObject(aResponseText))["Nonce"];
            }
        }

        public virtual void GetStatus(object aRequest, DaCheckFentaVoDatabaseStatusResponse aResponse)
        {
            var aResponseText = UploadJson(_loginWebserviceEndPoint + "/License/Status", aRequest);
            // PopulateObject writes only the properties present in the reply onto the caller's
            // response; properties the reply omits keep their current values.
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        public virtual void Login(object aRequest, DaFentaVoTokenLoginResponse aResponse)
        {
            var aResponseText = UploadJson(_loginWebserviceEndPoint + "/Token/Login", aRequest);
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        public virtual void SetSupplier(object aRequest, DaFentaVoSetSupplierResponse aResponse)
        {
            var aResponseText = UploadJson(_eHealthBoxWebserviceEndPoint + "/Session/Supplier/Set", aRequest);
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        public virtual void FentaVoCertAdd(object aRequest, DaFentaVoCertAddResponse aResponse)
        {
            var aResponseText = UploadJson(_eHealthBoxWebserviceEndPoint + "/Session/Cert/Add", aRequest);
            var aJson = (JObject)JsonConvert.DeserializeObject(aResponseText);
            // Only the EhealthConnectorStatus part of the reply is kept; if the reply lacks that
            // property, the indexer yields null and the ToObject call throws.
            aResponse.Status = aJson["EhealthConnectorStatus"].ToObject<DaFentaVoCertAddResponseStatus>();
        }

        public virtual void FentaVoSessionTokenAdd(object aRequest, DaFentaVoSessionTokenAddResponse aResponse)
        {
            var aResponseText = UploadJson(_eHealthBoxWebserviceEndPoint + "/Session/Token/Add", aRequest);
            var aJson = (JObject)JsonConvert.DeserializeObject(aResponseText);
            aResponse.Status = aJson["EhealthConnectorStatus"].ToObject<DaFentaVoSessionTokenAddResponseStatus>();
            // Status is set first from the nested object, then the whole reply is populated over
            // the same response for its other top-level properties.
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        public virtual void FentaVoEhealthBoxMessageList(object aRequest, FentaVoHealthBoxGetMessageListResponseRootObject aResponse)
        {
            var aUrl = _eHealthBoxWebserviceEndPoint + "/EhealthBox/MessageList?" + CollectionExtensions.ToQueryString(aRequest);
            // The round trip through ASCII turns every non-ASCII character of the URL into '?', so
            // the request URL holds only ASCII.
            var aAsciiUrl = Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(aUrl));
            var aResponseText = DownloadJson(aAsciiUrl);
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        public virtual void FentaVoEhealthBoxFull(object aGetFullMessageRequest, FentaVoHealthBoxFullMessageResponseMessage aFullMessage)
        {
            var aResponseText = DownloadJson(_eHealthBoxWebserviceEndPoint + "/EhealthBox/FullMessage?" + CollectionExtensions.ToQueryString(aGetFullMessageRequest));
            // Message and EhealthConnectorStatus are split out of one reply; serialising an absent
            // or JSON null property gives the text "null", which the checks below skip so the
            // target keeps its values.
            var aJson = (JToken)JsonConvert.DeserializeObject(aResponseText);
            var aMessageText = JsonConvert.SerializeObject(aJson["Message"]);
            var aStatusText = JsonConvert.SerializeObject(aJson["EhealthConnectorStatus"]);
            if (aMessageText != "null")
            {
                JsonConvert.PopulateObject(aMessageText, aFullMessage);
            }
            if (aStatusText != "null")
            {
                // Status is populated in place, so aFullMessage.Status must already hold an
                // object.
                JsonConvert.PopulateObject(aStatusText, aFullMessage.Status);
            }
        }

        public virtual void FentaVoEhealthBoxSetReadStatus(object aRequest, DaFentaVoSetReadStatusResponse aResponse)
        {
            var aResponseText = UploadJson(_eHealthBoxWebserviceEndPoint + "/EhealthBox/ReadStatus", aRequest);
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        public virtual void DeleteMessages(object aRequest, DaFentaVoDeleteMessagesResponse aResponse)
        {
            var aResponseText = UploadJson(_eHealthBoxWebserviceEndPoint + "/EhealthBox/Delete", aRequest);
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        public virtual void SendMessage(object aRequest, DaFentaVoSendMessageResponse aResponse)
        {
            var aResponseText = UploadJson(_eHealthBoxWebserviceEndPoint + "/EhealthBox/Send", aRequest);
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        public virtual void CheckActivationByInss(object aRequest, DaCheckFentaVoActivationByInssResponse aResponse)
        {
            // A request of any other type returns at once, with no HTTP call and aResponse left
            // untouched.
            var aCheckRequest = aRequest as DaCheckFentaVoActivationByInssRequest;
            if (aCheckRequest == null)
            {
                return;
            }
            // The anonymous body sends only these four properties, named Insz, Nonce, Signature
            // and ApplicationNumber, whatever else the request holds.
            var aBody = new { aCheckRequest.Insz, aCheckRequest.Nonce, aCheckRequest.Signature, aCheckRequest.ApplicationNumber };
            var aResponseText = UploadJson(_webApiWebServiceEndpoint + "/Database/DoesExist", aBody);
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        public virtual void CleanBeforeNewActivation(object aRequest, DaCleanBeforeNewActivationResponse aResponse)
        {
            var aCleanRequest = aRequest as DaCleanBeforeNewActivationRequest;
            if (aCleanRequest == null)
            {
                return;
            }
            // Same four-field body as CheckActivationByInss, sent to a different web API path.
            var aBody = new { aCleanRequest.Insz, aCleanRequest.Nonce, aCleanRequest.Signature, aCleanRequest.ApplicationNumber };
            var aResponseText = UploadJson(_webApiWebServiceEndpoint + "/Database/CleanBeforeNewActivation", aBody);
            JsonConvert.PopulateObject(aResponseText, aResponse);
        }

        /// <summary>
        /// The caller owns the returned client and must dispose it, as UploadJson and DownloadJson
        /// do with using.
        /// </summary>
        private static WebClient CreateJsonClient()
        {
            var aWebClient = new WebClient();
            aWebClient.Headers["Content-Type"] = "application/json";
            return aWebClient;
        }

        private static string UploadJson(string aUrl, object aRequest)
        {
            using (var aWebClient = CreateJsonClient())
            {
                // The request is serialised with default Json.NET settings and sent as UTF-8, and
                // the reply bytes are decoded as UTF-8 whatever charset the server declares;
                // WebClient throws WebException on a failed request or an error status, so no
                // reply text is returned then.
                var aBody = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(aRequest));
                var aResponseBytes = aWebClient.UploadData(aUrl, "POST", aBody);
                return Encoding.UTF8.GetString(aResponseBytes);
            }
        }

        private static string DownloadJson(string aUrl)
        {
            using (var aWebClient = CreateJsonClient())
            {
                // A GET that still carries the JSON Content-Type header, with the reply decoded as
                // UTF-8 as in UploadJson.
                var aResponseBytes = aWebClient.DownloadData(aUrl);
                return Encoding.UTF8.GetString(aResponseBytes);
            }
        }
    }
}
