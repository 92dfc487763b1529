/*
 * Holds the access token, its type and its lifetime in seconds as deserialized fields.
 */
namespace NationalInstruments.SspNotifier.Data
{
    internal class AuthorizationTokenResponse
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }
}
