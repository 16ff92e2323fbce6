namespace Common.Players
{
    /// <summary>
    /// The army (troops) a hero leads, by its config id.
    /// </summary>
    public class PlayerNewArmy
    {
        public int ConfigId { get; private set; }

        public PlayerNewArmy(int configId)
        {
            ConfigId = configId;
        }
    }
}
