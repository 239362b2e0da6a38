/*
 * Holds an error reply read by Newtonsoft.Json, mapping the lowercase keys error, message and
 * error_description onto properties.
 */
using Newtonsoft.Json;

namespace LorraVex.Cloud
{
    public class ServiceError
    {

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("error_description")]
        public string ErrorDescription { get; set; }
    }
}
