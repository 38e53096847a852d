namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>Callback that will be invoked when we encounter a conflict while attempting to open.
    /// <para>We want to deconflict between the two provided saved games.  Invoke
    /// ISavedGameConflictResolver.ChooseMetadata() with the metadata that should be used by the client.
    /// The data for that provided game can be retrieved via IOpenedGameData()</para></summary>
    public delegate void ConflictCallback(
           IConflictResolver resolver,
           ISavedGameMetadata original,
           byte[] originalData,
           ISavedGameMetadata unmerged,
           byte[] unmergedData);
}
