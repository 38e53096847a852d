/*
 * Callback signature that receives a turn-based match and a flag saying whether to launch it.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
    using GooglePlayGames.BasicApi;

    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
