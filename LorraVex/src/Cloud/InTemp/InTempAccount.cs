/*
 * Holds one cloud user's identity, credentials and session details as an IAccount. The constructor
 * fills them once.
 */
using Newtonsoft.Json;

namespace LorraVex.Cloud.InTemp
{
    public class InTempAccount : IAccount
    {
        /// <summary>
        /// Defaults are single account and active until a caller changes them.
        /// </summary>
        public bool HasMultipleAccounts { get; set; } = false;
        public bool IsActive { get; set; } = true;
        /// <summary>
        /// Identity fields have private setters, so only the constructor sets them.
        /// </summary>
        public long UserId { get; private set; }

        public long CloudUserId { get; set; }

        public string Username { get; private set; }
        public CloudType CloudType { get; private set; }

        public CloudConnectionStatus Status { get; set; }

        public string AuthToken { get; private set; }

        public int PassKey { get; set; }

        public string Password { get; set; }

        public string FirstName { get; private set; }

        public string LastName { get; private set; }

        public string AccountName { get; set; }

        public string Company { get; set; }

        public string EmailAddress { get; private set; }

        /// <summary>
        /// Roles and Accounts are typed as object, so readers must cast them to whatever shape was
        /// stored.
        /// </summary>
        public object Roles { get; set; }

        public object Accounts { get; set; }

        public long CurrentLocalAccountId { get; set; }

        public long CurrentWebAccountId { get; set; }

        public bool IsInTempConnectUser { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Takes every identity field in one call. The company argument is stored in AccountName.
        /// </summary>
        public InTempAccount(long userId, string userName, int passKey, string password, string authToken, CloudType cloudType, 
                             CloudConnectionStatus status, string firstName, string lastName, string company,
                             string emailAddress)
        {
            UserId = userId;
            Username = userName;
            PassKey = passKey;
            Password = password;
            AuthToken = authToken;
            CloudType = cloudType;
            Status = status;
            FirstName = firstName;
            LastName = lastName;
            AccountName = company;
            EmailAddress = emailAddress;
        }
    }
}
