using System.Threading.Tasks;

namespace NordeTor.UI.Interfaces
{
    /// <summary>
    /// Encrypted key-value store of the platform for secrets (account and logger passwords). A key
    /// with no value reads as null.
    /// </summary>
    public interface ISecureStorage
    {
        Task<string> GetAsync(string key);
        Task SetAsync(string key, string value);
        bool Remove(string key);
    }
}
