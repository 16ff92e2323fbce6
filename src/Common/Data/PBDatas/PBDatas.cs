namespace Common.Data.PBDatas
{
    /// <summary>
    /// The game's data holders, filled from the server.
    /// </summary>
    public static partial class PBDatas
    {
        public static readonly PlayerData PlayerData = new PlayerData();
    }
}
