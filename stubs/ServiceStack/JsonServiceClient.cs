// Stand-in for ServiceStack's JsonServiceClient: posts a request DTO as JSON to
// <base>/json/reply/<DtoName> and reads the typed response. Newtonsoft.Json does the JSON.
namespace ServiceStack.ServiceClient.Web
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using Newtonsoft.Json;
    using ServiceStack.ServiceHost;

    public class JsonServiceClient
    {
        private readonly string baseUri;

        public JsonServiceClient(string baseUri)
        {
            this.baseUri = baseUri.TrimEnd('/');
        }

        public TResponse Send<TResponse>(IReturn<TResponse> request)
        {
            var http = (HttpWebRequest)WebRequest.Create(baseUri + "/json/reply/" + request.GetType().Name);
            http.Method = "POST";
            http.ContentType = "application/json";
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request));
            using (Stream stream = http.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            try
            {
                using (var response = (HttpWebResponse)http.GetResponse())
                {
                    return JsonConvert.DeserializeObject<TResponse>(ReadAll(response));
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                var response = (HttpWebResponse)ex.Response;
                using (response)
                {
                    throw new WebServiceException(ErrorMessage(ReadAll(response)) ?? response.StatusDescription, (int)response.StatusCode, ex);
                }
            }
        }

        private static string ReadAll(WebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The service's error answer is {"ResponseStatus":{"ErrorCode":..,"Message":..}}.
        /// </summary>
        private static string ErrorMessage(string body)
        {
            try
            {
                var error = JsonConvert.DeserializeObject<ErrorResponse>(body);
                return error != null && error.ResponseStatus != null ? error.ResponseStatus.Message : null;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private class ErrorResponse
        {
            public ResponseStatus ResponseStatus { get; set; }
        }
    }

    public class ResponseStatus
    {
        public string ErrorCode { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// An answer that is not a success, with the server's message.
    /// </summary>
    public class WebServiceException : Exception
    {
        public WebServiceException(string message, int statusCode, Exception inner) : base(message, inner)
        {
            StatusCode = statusCode;
        }

        /// <summary>
        /// Only the message and the status code are kept in this stub. ServiceStack's
        /// WebServiceException also exposes the error code and the response status taken from the
        /// error answer.
        /// </summary>
        public int StatusCode { get; private set; }
    }
}
