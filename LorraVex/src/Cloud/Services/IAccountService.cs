using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraVex.Cloud.Services
{
    /// <summary>
    /// Sign-in and account work of one cloud, and the URLs of its endpoints.
    /// </summary>
    public interface IAccountService
    {
        IAccount Account { get; }
        (double latitude, double longitude) UserLocation { get; set; }
        Dictionary<string, string> Urls { get; }

        Task<CloudResult> Login(string userName, string password);
        Task<CloudResult> RefreshToken();
        void Logout();
        void ChangeEnvironment(CloudEnvironment newEnvironment, string baseUrl = "");
    }
}
