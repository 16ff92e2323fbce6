using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.SavedGame {

    /// <summary>
    /// Every operation except Delete reports back through a callback. Delete takes no callback, so
    /// nothing signals whether it succeeded.
    /// </summary>
    public interface ISavedGameClient {


        /// <summary>
        /// Opens a snapshot with the specified filename.  Detects conflicts and automatically resolves them
        /// using the specified resolution strategy.  This version requires no user input and should
        /// work seamlessly in the background.
        /// </summary>
        /// <param name="callback">Callback called with result of the open.  It may be
        ///     SavedGameRequestStatus.AuthenticationError if the user is not logged in</param>        
        /// <param name="filename">Name of the snapshot.</param>
        /// <param name="source">Whether or not to read from the local cache.</param>
        /// <param name="resolutionStrategy">The conflict resolution strategy to use.</param>
		void OpenWithAutomaticConflictResolution(string filename, DataSource source,
                                                 ConflictResolutionStrategy resolutionStrategy, 
                                                 Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Opens a snapshot with the specified filename.  Automatic conflict resolution
        /// is not performed; if a conflict is found, the conflict callback is
        /// called, which allows the client to choose between the conflicting
        /// saves or to merge the game state.  If there is no conflict the given
        /// callback is called.
        /// </summary>
        /// <param name="completedCallback">callback invoked upon successfully opening the game, may be null.</param>        
        /// <param name="filename">Name of the snapshot.</param>
        /// <param name="source">Whether or not to read from the local cache.</param>  
        /// <param name="prefetchDataOnConflict">Whether data will be prefetched in the case of a conflict.</param>
        /// <param name="conflictCallback">Callback invoked if a conflict is found, must not be null.</param>
		void OpenWithManualConflictResolution(string filename, DataSource source,
											  bool prefetchDataOnConflict, ConflictCallback conflictCallback,
				                              Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);

        /// <summary>
        /// Reads the binary data associated with a metadata.  
        /// </summary>
        /// <param name="completedCallback">Callback with results of the read.</param>
        /// <param name="metadata">Metadata of the snapshot.</param>
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);

        /// <summary>
        /// Displays the Select UI for saved games.
        /// </summary>
        /// <param name="uiTitle">UI title.</param>
        /// <param name="maxDisplayedSavedGames">Max displayed saved games.</param>
        /// <param name="showCreateSaveUI">If set to <c>true</c> show create save UI.</param>
        /// <param name="showDeleteSaveUI">If set to <c>true</c> show delete save UI.</param>
        /// <param name="callback">Callback with results of the operation.</param>
		void ShowSelectSavedGameUI(string uiTitle,
                                          uint maxDisplayedSavedGames,
                                          bool showCreateSaveUI,
                                          bool showDeleteSaveUI,
				                          Action<SelectUIStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Commits an update of a snapshot.
        /// </summary>
        /// <param name="metadata">Metadata for the snapshot.</param>
        /// <param name="updateForMetadata">Update for the metadata.</param>
        /// <param name="updatedBinaryData">Updated binary data.</param>
        /// <param name="callback">Callback with the result of the commit operation.</param>
		void CommitUpdate(ISavedGameMetadata metadata,
                          SavedGameMetadataUpdate updateForMetadata,
                          byte[] updatedBinaryData,
				          Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Fetches all the saved games
        /// </summary>
		void FetchAllSavedGames(DataSource source, 
		                        Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);

        /// <summary>
        /// Deletes the saved game with the given metadata
        /// </summary>
        /// <param name="metadata">Metadata of the saved game to delete.</param>
        void Delete(ISavedGameMetadata metadata);
    }
}
