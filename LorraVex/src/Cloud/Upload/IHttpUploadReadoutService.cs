using System;
using System.Threading.Tasks;
using LorraVex.Cloud.Services;

namespace LorraVex.Cloud.Upload
{
    /// <summary>
    /// Sends readout data to the account's data endpoint and asks which date range it already
    /// holds.
    /// </summary>
    public interface IHttpUploadReadoutService
    {
        Task<Tuple<bool, int>> Upload(ReadoutUploadPostRequest request, IAccountService accountService, bool shouldCompress = true);
        Task<Tuple<bool, int, MinMaxPostResponse>> GetDateRangeForDataUpload(string configurationDate, int serialNumber, IAccountService accountService);
    }
}
