using System.Threading.Tasks;
using LorraVex.Cloud.Services;

namespace LorraVex.Cloud.Upload.Configuration
{
    /// <summary>
    /// Sends a logger's configuration to the account's configuration endpoint.
    /// </summary>
    public interface IConfigurationUploadService
    {
        Task UploadConfiguration(ConfigurationPostRequest configuration, string modelNumber, IAccountService accountService);
    }
}
