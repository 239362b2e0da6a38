/*
 * Holds the token endpoint's JSON reply; the snake_case property names are the reply's field
 * names.
 */
namespace LorraVex.Cloud.HOBOlink
{
    public class HOBOLinkAuthTokenResult
    {
        public string access_token { get; set; }
        public string refresh_token_expires_in { get; set; }
        public string refresh_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }
}
