/*
 * Called on a save conflict with a resolver, plus the metadata and data of both the original and
 * the unmerged copy.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
	public delegate void ConflictCallback(IConflictResolver resolver,
        ISavedGameMetadata original, byte[] originalData,
        ISavedGameMetadata unmerged, byte[] unmergedData);
}
