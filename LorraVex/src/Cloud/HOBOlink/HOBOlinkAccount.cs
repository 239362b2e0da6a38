/*
 * Stores one signed-in cloud user: the ids, token and cloud type are fixed at construction, while
 * PassKey, Password and Status stay writable so the account service can reuse the password on
 * refresh and mark the account disconnected on logout.
 */
namespace LorraVex.Cloud.HOBOlink
{
    internal class HOBOlinkAccount : IAccount
    {
        public long UserId { get; }
        public string Username { get; }
        public CloudType CloudType
        {
            get; private set;
        }
        public CloudConnectionStatus Status { get; set; }
        public string AuthToken
        {
            get; private set;
        }
        public int PassKey
        {
            get; set;
        }
        public string Password
        {
            get; set;
        }

        public HOBOlinkAccount(long userId, string userName, int passKey, string password, string authToken, CloudType cloudType, CloudConnectionStatus status)
        {
            UserId = userId;
            Username = userName;
            PassKey = passKey;
            Password = password;
            AuthToken = authToken;
            CloudType = cloudType;
            Status = status;
        }
    }
}
