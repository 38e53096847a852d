/*
 * Outcome of claiming a quest milestone: zero is success, and one through six name the different
 * kinds of failure.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum QuestClaimMilestoneStatus
    {
        Success = 0,
        BadInput = 1,
        InternalError = 2,
        NotAuthorized = 3,
        Timeout = 4,
        MilestoneAlreadyClaimed = 5,
        MilestoneClaimFailed = 6
    }
}
