namespace GooglePlayGames.BasicApi.SavedGame
{
    using System;
    using System.Collections.Generic;

    // <summary>
    // Interface for games that want to support the saved-game feature.
    // </summary>
    public interface ISavedGameClient
    {
        /// <summary>
        /// Opens the game with automatic conflict resolution.
        /// </summary>
        /// <param name="filename">Filename of game to open.  Note that until this command is
        /// invoked, the game does not exist, and cannot be modified.  Once this method has
        /// been called, a game with this filename will exist, and the metadata can be
        /// updated via this.CommitUpdate().</param>
        /// <param name="source">Specifies whether to check the cache first, or rely on network.  Note
        /// that this flag only applies when all servers are up and responsive, and the network
        /// is in a stable state.  Under adverse conditions, the system will opportunistically
        /// return cached data to prevent the game from blocking.</param>
        /// <param name="resolutionStrategy">Conflict resolution strategy for this game open</param>
        /// <param name="callback">Callback that will be invoked when a game has become
        /// opened through either a new save game, or through resolution of a conflict.</param>
        void OpenWithAutomaticConflictResolution(
            string filename,
            DataSource source,
            ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Opens the game allowing for manual resolution of conflicts.  If a conflict is
        /// encountered while attempting to open the game, the caller will be informed, and is
        /// then responsible for resolution of this conflict by invoking the callback provided
        /// via the IConflictCallback.
        /// </summary>
        /// <param name="filename">Filename of game to open.  Note that until this command is
        /// invoked, the game does not exist, and cannot be modified.  Once this method has
        /// been called, a game with this filename will exist, and the metadata can be
        /// updated via this.CommitUpdate().</param>
        /// <param name="source">Specifies whether to check the cache first, or rely on network.  Note
        /// that this flag only applies when all servers are up and responsive, and the network
        /// is in a stable state.  Under adverse conditions, the system will opportunistically
        /// return cached data to prevent the game from blocking.</param>
        /// <param name="prefetchDataOnConflict">If set to <c>true</c> prefetch conflicting data.</param>
        /// <param name="conflictCallback">Callback that will be invoked when a conflict occurs opening
        /// the game.</param>
        /// <param name="completedCallback">Completed callback.</param>
        void OpenWithManualConflictResolution(
            string filename,
            DataSource source,
            bool prefetchDataOnConflict,
            ConflictCallback conflictCallback,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);

        /// <summary>
        /// Reads the saved game data.
        /// </summary>
        /// <param name="metadata">Metadata for this save.</param>
        /// <param name="completedCallback">Completed callback.</param>
        void ReadBinaryData(
            ISavedGameMetadata metadata,
            Action<SavedGameRequestStatus, byte[]> completedCallback);

        /// <summary>
        /// Presents the built-in UI for game selection
        /// </summary>
        /// <param name="uiTitle">Title for this UI.</param>
        /// <param name="maxDisplayedSavedGames">Max number games to show.</param>
        /// <param name="showCreateSaveUI">If set to <c>true</c> show creation UI.</param>
        /// <param name="showDeleteSaveUI">If set to <c>true</c> show deletion UI.</param>
        /// <param name="callback">Result callback.</param>
        void ShowSelectSavedGameUI(
            string uiTitle,
            uint maxDisplayedSavedGames,
            bool showCreateSaveUI,
            bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Requests that the metadata be committed to the cloud.  This will update the metadata
        /// to reflect the current play time, description, and cover image.
        /// </summary>
        /// <param name="metadata">Target game metadata.</param>
        /// <param name="updateForMetadata">Metadata update.</param>
        /// <param name="updatedBinaryData">Updated binary data.</param>
        /// <param name="callback">Completion callback.</param>
        void CommitUpdate(
            ISavedGameMetadata metadata,
            SavedGameMetadataUpdate updateForMetadata,
            byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Fetches all save games for a particular player.
        /// </summary>
        /// <param name="source">Whether to fetch from cache or from network.</param>
        /// <param name="callback">Callback with a list of all returned game saves.</param>
        void FetchAllSavedGames(
            DataSource source,
            Action<SavedGameRequestStatus, List<ISavedGameMetadata>>  callback);

        /// <summary>
        /// Deletes the given save.
        /// </summary>
        /// <param name="metadata">Metadata describing the game to delete.</param>
        void Delete(ISavedGameMetadata metadata);
    }
}
