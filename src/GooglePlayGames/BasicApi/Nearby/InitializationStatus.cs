/*
 * Result of initializing the nearby service; zero is success and the other values are failures.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    public enum InitializationStatus
    {
        Success = 0,
        VersionUpdateRequired = 1,
        InternalError = 2
    }
}
