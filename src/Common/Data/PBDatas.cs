namespace Common.Data
{
    /// <summary>
    /// The player's game data, one object per kind.
    /// </summary>
    public static class PBDatas
    {
        public static UserData UserData = new UserData();
    }
}
