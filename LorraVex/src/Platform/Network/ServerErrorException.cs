/*
 * Exception that carries an HTTP status code and the server's response text, which defaults to an
 * empty string.
 */
using System;
using System.Net;

namespace LorraVex.Platform.Network
{
    public class ServerErrorException : Exception
    {
        public string Content { get; set; }

        public HttpStatusCode StatusCode { get; }

        public ServerErrorException(HttpStatusCode status, string content = "") : base()
        {
            StatusCode = status;
            Content = content;
        }
    }
}
