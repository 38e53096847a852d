/*
 * Internal factory contract that produces a platform configuration and a token client.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.Native.PInvoke;

    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient();
    }
}
