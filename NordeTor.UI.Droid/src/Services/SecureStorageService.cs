using System.Threading.Tasks;
using NordeTor.UI.Interfaces;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// The platform's secure key-value store (Xamarin.Essentials SecureStorage) for account and logger
    /// passwords.
    /// </summary>
    public class SecureStorageService : ISecureStorage
    {
        public Task<string> GetAsync(string key) => Xamarin.Essentials.SecureStorage.GetAsync(key);

        public Task SetAsync(string key, string value) => Xamarin.Essentials.SecureStorage.SetAsync(key, value);

        public bool Remove(string key) => Xamarin.Essentials.SecureStorage.Remove(key);
    }
}
