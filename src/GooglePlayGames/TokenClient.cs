namespace GooglePlayGames
{
    /// <summary>
    /// Supplies account email and OAuth2 tokens. The auth code and id token both need the server
    /// client id.
    /// </summary>
    internal interface TokenClient
    {
        // Gets the user email address associated with the client.
        string GetEmail();

        // Gets the 'accessToken' value of the OAuth2 flow.
        string GetAccessToken();

        // Gets the 'authCode' value of the OAuth2 flow.
        string GetAuthorizationCode(string serverClientId);

        // Gets the 'idToken' value of the OAuth2 flow.
        string GetIdToken(string serverClientId);
    }
}
