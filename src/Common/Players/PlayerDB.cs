namespace Common.Players
{
    /// <summary>
    /// A card the user owns, as the server sends it: { "pid", "cid", "born", "level", "break" }.
    /// </summary>
    public class PlayerDB : PlayerBase
    {
        public string PlayerId { get; private set; }

        public PlayerDB(Json data)
            : base((int)data["cid"], (int)data["born"], (int)data["level"], (int)data["break"])
        {
            PlayerId = (string)data["pid"];
        }
    }
}
