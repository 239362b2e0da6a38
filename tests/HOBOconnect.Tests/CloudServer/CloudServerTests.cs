using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Cloud;
using LorraVex.Cloud.InTemp;
using LorraVex.Firmware;
using LorraVex.Logs;
using LorraVex.Platform.Network;
using HOBOconnect.Tests.LorraVex;
using Xunit;

namespace HOBOconnect.Tests.CloudServer
{
    /// <summary>
    /// The app's cloud clients, pointed at the stand-in cloud server through their Custom
    /// environment, sign in and upload a readout. The clients read their base URL from shared
    /// static paths, so this runs in one collection with the other test that points them at a
    /// server of its own (xunit names a class's own collection "Test collection for" the class).
    /// </summary>
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.CloudUploadTests")]
    public class CloudServerTests
    {
        [Fact]
        public async Task SignIn_ThenUploadReadout_TheServerKeepsTheFileForTheUser()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var folder = Path.Combine(LorraVexSession.Folder, "cloud-server");
            var app = global::CloudServer.Server.Start(port, folder, out var store);
            try
            {
                lock (store) store.AddUser("ann", "secret");
                var session = LorraVexSession.Start();
                var account = new InTempAccountService(session.GetInstance<ILogger>(), session.GetInstance<IWebService>(), session.GetInstance<IFirmwareManager>());
                account.ChangeEnvironment(CloudEnvironment.Custom, $"http://127.0.0.1:{port}/");

                var login = await account.Login("ann", "secret");

                Assert.Equal(CloudConnectionStatus.Ok, login.Result);
                var user = (AuthenticationResponseModel)login.ResponseObject;
                Assert.Equal("ann", user.Accounts.Single().AccountName);

                var data = new byte[] { 1, 2, 3, 4 };
                var result = await new InTempUploadService().UploadHOBOData("logger.hobo", data, "ann", "secret", CancellationToken.None);

                Assert.Equal(CloudConnectionStatus.Uploaded, result.Result);
                Assert.Equal(data, File.ReadAllBytes(Directory.GetFiles(Path.Combine(folder, "uploads", "intemp", "ann")).Single()));
            }
            finally
            {
                await app.StopAsync();
            }
        }
    }
}
