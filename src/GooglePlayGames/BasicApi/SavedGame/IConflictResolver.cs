namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Interface to allow manual deconflicting of two conflicting saved games
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Chooses the metadata used
        /// </summary>
        /// <param name="chosenMetadata">Chosen metadata.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
