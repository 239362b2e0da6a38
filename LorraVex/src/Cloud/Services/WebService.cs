/*
 * Sends each cloud request through one shared HttpClient and shapes the answer for the callers.
 * Every public Receive variant ends in SendAsync, which builds the request, applies the headers
 * and throws on a 5xx answer; the variants taking a string body first wrap it with MakeContent.
 * Text answers then go through Parse, which fills Status and Content and tries to read the body as
 * T, while ReceiveData hands back the raw bytes unparsed. Only the overload taking a
 * CancellationToken can be cancelled; the others send with CancellationToken.None.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace LorraVex.Platform.Network
{
    /// <summary>
    /// IWebService over HttpClient.
    /// </summary>
    public class WebService : IWebService
    {
        /// <summary>
        /// Static, so every WebService instance and every request reuses one client and its
        /// connections.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Forwards to ReceiveAsync without serializer settings, so Parse falls back to default
        /// JsonSerializerSettings.
        /// </summary>
        public Task<WebServiceResponse<T>> Receive<T>(string url, RequestMethod method, string contentType, string body, Dictionary<string, string> headers = null)
            => ReceiveAsync<T>(url, method, contentType, body, headers);

        public Task<WebServiceResponse<T>> Receive<T>(string url, RequestMethod method, HttpContent content, Dictionary<string, string> headers = null)
            => Receive<T>(url, method, content, CancellationToken.None, headers);

        /// <summary>
        /// The token covers only the send; reading the body afterwards takes no token.
        /// </summary>
        public async Task<WebServiceResponse<T>> Receive<T>(string url, RequestMethod method, HttpContent content, CancellationToken cancellationToken, Dictionary<string, string> headers = null)
        {
            var response = await SendAsync(url, method, content, headers, cancellationToken);
            var text = await response.Content.ReadAsStringAsync();
            return Parse<T>(response.StatusCode, text, null);
        }

        public async Task<WebServiceResponse<T>> ReceiveAsync<T>(string url, RequestMethod method, string contentType, string body, Dictionary<string, string> headers = null, JsonSerializerSettings settings = null)
        {
            var response = await SendAsync(url, method, MakeContent(contentType, body), headers, CancellationToken.None);
            var text = await response.Content.ReadAsStringAsync();
            return Parse<T>(response.StatusCode, text, settings);
        }

        /// <summary>
        /// Unlike the text variants, no JSON parsing is tried here and Content stays null; the
        /// bytes go straight into ParsedObject.
        /// </summary>
        public async Task<WebServiceResponse<byte[]>> ReceiveData(string url, RequestMethod method, string contentType, string body, Dictionary<string, string> headers = null)
        {
            var response = await SendAsync(url, method, MakeContent(contentType, body), headers, CancellationToken.None);
            var data = await response.Content.ReadAsByteArrayAsync();
            return new WebServiceResponse<byte[]> { Status = response.StatusCode, ParsedObject = data };
        }

        private static HttpContent MakeContent(string contentType, string body)
        {
            // A null body yields a request without content, as for a GET; an empty string still
            // becomes empty content.
            if (body == null) return null;
            // A null or empty content type falls back to application/json, e.g. a body of "{}"
            // with no type is sent as UTF-8 JSON.
            return new StringContent(body, Encoding.UTF8, string.IsNullOrEmpty(contentType) ? "application/json" : contentType);
        }

        private static async Task<HttpResponseMessage> SendAsync(string url, RequestMethod method, HttpContent content, Dictionary<string, string> headers, CancellationToken cancellationToken)
        {
            // The enum name is the HTTP verb, so RequestMethod.PUT becomes the method "PUT".
            var request = new HttpRequestMessage(new HttpMethod(method.ToString()), url) { Content = content };
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    // Entries with a null value are skipped rather than sent as empty headers.
                    if (header.Value == null) continue;
                    // Authorization is assigned, not added, so if both "Bearer" and "Basic" are
                    // present the one enumerated last wins.
                    if (header.Key == "Bearer" || header.Key == "Basic")
                        request.Headers.Authorization = new AuthenticationHeaderValue(header.Key, header.Value);
                    else
                        request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            var response = await Client.SendAsync(request, cancellationToken);
            // Answers below 500, 4xx included, come back normally and callers must check Status;
            // for a 5xx the body is read into the exception instead.
            if ((int)response.StatusCode >= 500)
                throw new ServerErrorException(response.StatusCode, await response.Content.ReadAsStringAsync());
            return response;
        }

        private static WebServiceResponse<T> Parse<T>(HttpStatusCode status, string text, JsonSerializerSettings settings)
        {
            var result = new WebServiceResponse<T> { Status = status, Content = text };
            // For T of string the raw text is returned as is, even when it is empty, and no JSON
            // parsing is attempted.
            if (typeof(T) == typeof(string))
            {
                result.ParsedObject = (T)(object)text;
            }
            else if (!string.IsNullOrWhiteSpace(text))
            {
                try
                {
                    // An empty or whitespace body skips this step, leaving ParsedObject at
                    // default(T), e.g. null for a class type.
                    result.ParsedObject = JsonConvert.DeserializeObject<T>(text, settings ?? new JsonSerializerSettings());
                }
                catch (JsonException)
                {
                    // Not a body of this shape: the caller reads Status and Content.
                }
            }
            return result;
        }
    }
}
