using System;

namespace GooglePlayGames.BasicApi.SavedGame {

    /// <summary>
    /// UseLongestPlaytime and UseMostRecentlySaved resolve conflicts by TotalTimePlayed and
    /// LastModifiedTimestamp respectively.
    /// </summary>
    public interface ISavedGameMetadata {

        /// <summary>
        /// Returns true if this snapshot is open.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Gets the filename for the snapshot
        /// </summary>
        /// <value>The filename.</value>
        string Filename { get; }

        /// <summary>
        /// Gets the description for the snapshot.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Gets the cover image URL.
        /// </summary>
        /// <value>The cover image URL.</value>
        string CoverImageURL { get; }
        /// <summary>
        /// Gets the total time played.
        /// </summary>
        /// <value>The total time played.</value>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>
        /// Gets the last modified timestamp.
        /// </summary>
        /// <value>The last modified timestamp.</value>
        DateTime LastModifiedTimestamp { get; }
    }
}
