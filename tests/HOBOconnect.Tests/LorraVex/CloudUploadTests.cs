/*
 * Uploads a file through InTempUploadService to a local HttpListener and checks both the request
 * the server got and how the reply is reported. Server picks a free loopback port, answers one
 * request with a fixed status and JSON body, and keeps the method, path, Authorization header and
 * body. UploadServiceAt points the cloud account's Custom environment at that server before the
 * upload service is created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Cloud;
using LorraVex.Cloud.InTemp;
using LorraVex.Firmware;
using LorraVex.Logs;
using LorraVex.Platform.Network;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// A readout uploaded to a cloud that the code's own base-URL setting points at a server on
    /// this machine.
    /// </summary>
    public class CloudUploadTests
    {
        /// <summary>
        /// Answers every request with the given status and body and keeps what it received.
        /// </summary>
        private sealed class Server : IDisposable
        {
            /// <summary>
            /// Listens on the prefix built from the free port; closed by Dispose when the test's
            /// using block ends.
            /// </summary>
            private readonly HttpListener _listener = new HttpListener();
            public readonly string BaseUrl;
            /// <summary>
            /// Written on the listener task before the response is sent, so once the upload's await
            /// returns they hold the request.
            /// </summary>
            public string Method, Path, Authorization, Body;

            public Server(HttpStatusCode status, string reply)
            {
                // Binding to port 0 lets the system choose a free port. The probe is stopped so
                // HttpListener can take that same port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                // HttpListener prefixes must end with a slash; the same string serves as the base
                // URL the service is pointed at.
                BaseUrl = $"http://127.0.0.1:{port}/";
                _listener.Prefixes.Add(BaseUrl);
                _listener.Start();
                // The task handles only the first request the listener receives, then writes the
                // reply and closes it.
                Task.Run(async () =>
                {
                    var context = await _listener.GetContextAsync();
                    Method = context.Request.HttpMethod;
                    Path = context.Request.Url.AbsolutePath;
                    Authorization = context.Request.Headers["Authorization"];
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        Body = reader.ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.StatusCode = (int)status;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
            }

            public void Dispose() => _listener.Close();
        }

        /// <summary>
        /// The upload service is built with no URL, so the test depends on ChangeEnvironment having
        /// set the Custom base URL that the service later uses.
        /// </summary>
        private static InTempUploadService UploadServiceAt(string baseUrl)
        {
            var session = LorraVexSession.Start();
            var account = new InTempAccountService(session.GetInstance<ILogger>(), session.GetInstance<IWebService>(), session.GetInstance<IFirmwareManager>());
            account.ChangeEnvironment(CloudEnvironment.Custom, baseUrl);
            return new InTempUploadService();
        }

        [Fact]
        public async Task Upload_PutsTheFileWithTheUsersCredentials_AndReportsUploaded()
        {
            using (var server = new Server(HttpStatusCode.OK, "{\"id\":7}"))
            {
                var upload = UploadServiceAt(server.BaseUrl);

                // The event with code 14 is passed so the body can be checked for its serialized
                // eventCode field.
                var result = await upload.UploadHOBOData("logger.hobo", new byte[] { 1, 2, 3 }, "user", "secret", CancellationToken.None,
                    new List<EventInfo> { new EventInfo { EventCode = 14, EventSubcode = 1 } });

                Assert.Equal(CloudConnectionStatus.Success, result.Result);
                Assert.Equal("PUT", server.Method);
                Assert.Equal("/intemp/data", server.Path);
                // Basic authentication sends the base64 of "user:secret" after the word Basic.
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("user:secret")), server.Authorization);
                Assert.Contains("logger.hobo", server.Body);
                Assert.Contains("\"eventCode\":14", server.Body);
                // The reply's JSON is handed back as a dictionary, so the id 7 comes back under
                // the "id" key.
                Assert.Equal("7", ((Dictionary<string, object>)result.ResponseObject)["id"].ToString());
            }
        }

        [Fact]
        public async Task Upload_Refused_ReportsTheServersMessage()
        {
            using (var server = new Server(HttpStatusCode.Unauthorized, "{\"message\":\"wrong password\"}"))
            {
                var upload = UploadServiceAt(server.BaseUrl);

                var result = await upload.UploadHOBOData("logger.hobo", new byte[] { 1 }, "user", "bad", CancellationToken.None);

                // A 401 reply maps to InvalidUsernamePassword, and the message field of its JSON
                // body becomes the result's Message.
                Assert.Equal(CloudConnectionStatus.InvalidUsernamePassword, result.Result);
                Assert.Equal("wrong password", result.Message);
            }
        }
    }
}
