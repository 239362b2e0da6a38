/*
 * Signs in to the app's cloud login service against a cloud server started in-process on a free
 * loopback port. A wrong password is refused and leaves the service not signed in. The right one
 * leaves both the service and the shared cloud client on the active account, and logout then
 * clears that account. The server is stopped in finally, so its port is released even when an
 * assert fails.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Cloud;
using LorraVex.Cloud.Services;
using NordeTor.UI.Services.LoginService;
using Xunit;

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// The app's cloud sign-in, as settings and the app start use it, against the stand-in cloud
    /// server (the cloud client's Custom environment, whose paths are shared statics, hence the
    /// collection of the other cloud tests).
    /// </summary>
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.CloudUploadTests")]
    public class HobolinkLoginServiceTests
    {
        [Fact]
        public async Task SignIn_WithTheAccountsCredentials_MarksTheAccountActive_AndWrongOnesAreRefused()
        {
            // Binding to port 0 lets the OS choose a free port. The listener is stopped right away
            // so the server can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var app = global::CloudServer.Server.Start(port, Path.Combine(LorraVexSession.Folder, "login-server"), out var store);
            try
            {
                // The user is added under a lock on the store, the same object the running server
                // was handed.
                lock (store) store.AddUser("bea", "secret");
                var container = UISession.Start();
                NorsaFen.Current.CloudManager.HOBOlink.ChangeEnvironment(CloudEnvironment.Custom, $"http://127.0.0.1:{port}/");
                var loginService = container.GetInstance<HobolinkLoginService>();

                // The wrong password is tried first, so the following check shows that a refused
                // attempt leaves no signed-in state behind.
                Assert.Equal(CloudConnectionStatus.InvalidCredentials, await loginService.TryLoginToHobolinkAsync("bea", "wrong"));
                Assert.False(loginService.HasLoggedIn);

                Assert.Equal(CloudConnectionStatus.Ok, await loginService.TryLoginToHobolinkAsync("bea", "secret"));
                Assert.Equal(CloudConnectionStatus.Ok, loginService.AuthStatus);
                Assert.Equal(AccountStatus.Active, loginService.CurrentAccountStatus);
                Assert.Equal("bea", NorsaFen.Current.CloudManager.HOBOlink.Account.Username);
                Assert.False(loginService.IsValidating);

                // Logout sets the cloud client's Account back to null, as the next assert checks.
                loginService.Logout();
                Assert.Null(NorsaFen.Current.CloudManager.HOBOlink.Account);
            }
            finally
            {
                await app.StopAsync();
            }
        }
    }
}
