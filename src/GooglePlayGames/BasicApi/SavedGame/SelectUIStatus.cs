/*
 * Select UI result. A selection or a user close is positive, errors are negative, and 0 is not
 * named.
 */
namespace GooglePlayGames.BasicApi.SavedGame {
    public enum SelectUIStatus {
        SavedGameSelected = 1,
        UserClosedUI = 2,
        InternalError = -1,
        TimeoutError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }
}
