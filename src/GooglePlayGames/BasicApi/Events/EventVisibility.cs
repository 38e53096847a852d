/*
 * Two event visibility states, Hidden and Revealed, numbered from one rather than zero.
 */
namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2,
    }
}
