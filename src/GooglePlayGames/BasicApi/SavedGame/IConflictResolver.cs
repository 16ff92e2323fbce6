namespace GooglePlayGames.BasicApi.SavedGame {
    /// <summary>
    /// Handed to ConflictCallback together with both conflicting versions; each conflict is settled
    /// through one of its two methods.
    /// </summary>
    public interface IConflictResolver {

        /// <summary>
        /// Chooses a metadata only.  This version can be used when the contents of the file do not need to be updated.
        /// </summary>
        /// <param name="chosenMetadata">The metadata to commit.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);

        /// <summary>
        /// Commits both the specified metadata and the results of the merge.
        /// </summary>
        /// <param name="chosenMetadata">The original or unmerged metadata.</param>
        /// <param name="metadataUpdate">Any updates to the metadata, may be empty.</param>
        /// <param name="updatedData">the result of the merge to save.</param>
        void ResolveConflict(ISavedGameMetadata chosenMetadata, SavedGameMetadataUpdate metadataUpdate, byte[] updatedData);
    }
}
