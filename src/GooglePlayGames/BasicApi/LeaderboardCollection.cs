/*
 * Public or social leaderboard scope; the values start at one, not zero.
 */
namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2,
    }
}
