using LorraVex.Cloud.Services;

namespace LorraVex.Cloud
{
    /// <summary>
    /// Hands out the account, logger and upload services of the clouds.
    /// </summary>
    public interface ICloudManager
    {
        IAccountService HOBOlink { get; }
        IAccountService InTempVerify { get; }
        IAccountService InTemp { get; }
        IUploadService UploadService { get; }
        ILoggerService InTempLoggerService { get; }
        ILoggerService InTempVerifyLoggerService { get; }
    }
}
