/*
 * How a saved game conflict is settled: by playtime, by taking one side, manually, by last known
 * good, or by the most recent save.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy
    {
       UseLongestPlaytime = 0,
       UseOriginal = 1,
       UseUnmerged = 2,
       UseManual = 3,
       UseLastKnownGood = 4,
       UseMostRecentlySaved = 5
    }
}
