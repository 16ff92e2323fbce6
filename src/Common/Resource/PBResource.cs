namespace Common.Resource
{
    /// <summary>
    /// Builds resource items from the [type, value, id] entries of packages and rewards.
    /// </summary>
    public static class PBResource
    {
        public static IResourceItem GetResoureItemFromPackage(ResourceItemType type, int id, int value)
        {
            switch (type)
            {
                case ResourceItemType.ITEM_UP:
                    return new ItemUpResourceItem(id, value);
                default:
                    return new BasicResourceItem(type, value);
            }
        }
    }
}
