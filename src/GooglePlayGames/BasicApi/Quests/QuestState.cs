/*
 * Six quest lifecycle states, from upcoming to failed, numbered one through six.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum QuestState
    {
        Upcoming = 1,
        Open = 2,
        Accepted = 3,
        Completed = 4,
        Expired = 5,
        Failed = 6,
    }
}
