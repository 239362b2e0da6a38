/*
 * Exposes a cloud user's id, name, cloud and token read-only, while status, pass key and password
 * stay settable by callers.
 */
namespace LorraVex.Cloud
{
    /// <summary>
    /// A signed-in cloud user.
    /// </summary>
    public interface IAccount
    {
        long UserId { get; }
        string Username { get; }
        CloudType CloudType { get; }
        CloudConnectionStatus Status { get; set; }
        string AuthToken { get; }
        int PassKey { get; set; }
        string Password { get; set; }
    }
}
