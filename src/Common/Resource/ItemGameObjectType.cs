namespace Common.Resource
{
    /// <summary>
    /// Which object of a resource item is shown: its icon, big card or small card.
    /// </summary>
    public enum ItemGameObjectType
    {
        ICON,
        BIG_CARD,
        SMALL_CARD
    }
}
