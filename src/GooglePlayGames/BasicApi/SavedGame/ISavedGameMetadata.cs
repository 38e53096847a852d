namespace GooglePlayGames.BasicApi.SavedGame
{
    using System;

    /// <summary>
    /// Read-only view of one save. Per ISavedGameClient, a save must be opened before it can be
    /// modified. CoverImageURL may be null, so check it before loading an image.
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>Gets a value indicating whether this saved game is open.</summary>
        /// <value><c>true</c> if is open; otherwise, <c>false</c>.</value>
        bool IsOpen { get; }

        /// <summary>Filename of this saved game.</summary>
        string Filename { get; }

        /// <summary>Description for the currently saved game.</summary>
        /// <value>Description for this save game.</value>
        string Description { get; }

        /// <summary>Url for the cover image, if any.  May be null.</summary>
        /// <value>The cover image URL.</value>
        string CoverImageURL { get; }

        /// <summary>Total play time for this saved game.</summary>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>Timestamp for when this snapshot was modified last (millis since epoch)</summary>
        DateTime LastModifiedTimestamp { get; }
    }
}
