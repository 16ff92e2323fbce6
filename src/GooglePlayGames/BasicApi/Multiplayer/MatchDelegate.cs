namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// A match delegate is intended to be called when match state changes,
    /// or when a user accepts an invitation. It is up to the game code to 
    /// properly handle the state change.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
