/*
 * Holds cloud account data. ApiResponse is a Json.NET target whose attributes map lowercase
 * camel-case JSON keys to a status/error part and the user fields of a POST reply.
 * InTempVerifyAccount is an IAccount that keeps a user's id, credentials, token, connection status
 * and profile. It is filled only through its constructor. After that, only Status, PassKey and
 * Password can be changed from outside.
 */
using Newtonsoft.Json;

namespace LorraVex.Cloud.InTempVerify
{
    public class ApiResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("error")]
        public string Error { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        //Response from API POST
        [JsonProperty("userId")]
        public int UserID { get; set; }
        [JsonProperty("username")]
        public string UserName { get; set; }
        [JsonProperty("firstName")]
        public string FirstName { get; set; }
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        [JsonProperty("company")]
        public string Company { get; set; }
        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }
    }

    public class InTempVerifyAccount : IAccount
    {
        public long UserId { get; private set; }
        public string Username { get; private set; }
        public CloudType CloudType { get; private set; }
        public CloudConnectionStatus Status { get; set; }
        public string AuthToken { get; private set; }
        public int PassKey { get; set; }
        public string Password { get; set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string Company { get; private set; }
        public string EmailAddress { get; private set; }

        public InTempVerifyAccount(long userId, string userName, int passKey, string password, string authToken, CloudType cloudType, CloudConnectionStatus status, string firstName, string lastName, string company, string emailAddress)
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
            Company = company;
            EmailAddress = emailAddress;
        }
    }
}
