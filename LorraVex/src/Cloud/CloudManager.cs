/*
 * Hands out named account and logger services and the upload service by asking NorsaFen.Current
 * for an instance on every property read. Nothing is cached here, so each access repeats the
 * lookup.
 */
using LorraVex.Cloud.Services;

namespace LorraVex.Cloud
{
    public class CloudManager : ICloudManager
    {
        IAccountService GetAccountServiceInstance(string serviceName) => NorsaFen.Current.GetInstance<IAccountService>(serviceName);
        ILoggerService GetLoggerServiceInstance(string serviceName) => NorsaFen.Current.GetInstance<ILoggerService>(serviceName);

        /// <summary>
        /// The same interface is resolved under different name keys, so these three properties can
        /// return different account services.
        /// </summary>
        public IAccountService HOBOlink => GetAccountServiceInstance("HOBOlink");
        public IAccountService InTempVerify => GetAccountServiceInstance("InTempVerify");
        public IAccountService InTemp => GetAccountServiceInstance("InTemp");

        public IUploadService UploadService => NorsaFen.Current.GetInstance<IUploadService>();

        public ILoggerService InTempLoggerService => GetLoggerServiceInstance("InTemp");
        public ILoggerService InTempVerifyLoggerService => GetLoggerServiceInstance("InTempVerify");

    }

}
