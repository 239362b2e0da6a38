/*
 * Describes the JSON body of an authentication reply: each property is bound to its camel-case
 * JSON key by JsonProperty, and FromJson turns a JSON string into one instance.
 */
using Newtonsoft.Json;

namespace LorraVex.Cloud.InTemp
{
    public class AuthenticationResponseModel
    {
        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("userActivated")]
        public bool UserActivated { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("accounts")]
        public Account[] Accounts { get; set; }

        [JsonProperty("userID")]
        public long UserId { get; set; }

        [JsonProperty("passkey")]
        public long Passkey { get; set; }

        [JsonProperty("needsPasswordChange")]
        public bool NeedsPasswordChange { get; set; }

        [JsonProperty("ciqEmailAddress")]
        public object CiqEmailAddress { get; set; }

        [JsonProperty("fridgeCheckAccountId")]
        public object FridgeCheckAccountId { get; set; }

        /// <summary>
        /// Deserializes with the settings object from AuthenticationResponseModelConverter rather
        /// than Newtonsoft defaults, so the converters and null handling those settings carry
        /// decide how the fields are filled.
        /// </summary>
        public static AuthenticationResponseModel FromJson(string json) => JsonConvert.DeserializeObject<AuthenticationResponseModel>(json, AuthenticationResponseModelConverter.Settings);
    }
}
