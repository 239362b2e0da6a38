using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace LorraVex.Platform.Network
{
    public enum RequestMethod
    {
        GET,
        POST,
        PUT,
        DELETE
    }

    /// <summary>
    /// Answer of a web request: the HTTP status, the body as text and the body parsed as T.
    /// </summary>
    public class WebServiceResponse<T>
    {
        public HttpStatusCode Status { get; set; }
        public string Content { get; set; }
        public T ParsedObject { get; set; }
    }

    /// <summary>
    /// Sends HTTP requests for the cloud clients. Header entries named "Bearer" or "Basic" become
    /// the Authorization header with that scheme; other entries are sent as they are. A server
    /// error (5xx) is thrown as ServerErrorException.
    /// </summary>
    public interface IWebService
    {
        Task<WebServiceResponse<T>> Receive<T>(string url, RequestMethod method, string contentType, string body, Dictionary<string, string> headers = null);
        Task<WebServiceResponse<T>> Receive<T>(string url, RequestMethod method, HttpContent content, Dictionary<string, string> headers = null);
        Task<WebServiceResponse<T>> Receive<T>(string url, RequestMethod method, HttpContent content, CancellationToken cancellationToken, Dictionary<string, string> headers = null);
        Task<WebServiceResponse<T>> ReceiveAsync<T>(string url, RequestMethod method, string contentType, string body, Dictionary<string, string> headers = null, JsonSerializerSettings settings = null);
        Task<WebServiceResponse<byte[]>> ReceiveData(string url, RequestMethod method, string contentType, string body, Dictionary<string, string> headers = null);
    }
}
