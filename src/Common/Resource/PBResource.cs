using Common.Settings;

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

        /// <summary>
        /// The resources that a consumable gives, from its [type, value, id] entries.
        /// </summary>
        public static IResourceItem[] GetResoureItemsFromConsumable(int id)
        {
            var items = PBSettingsV3.Consumables[id].Items;
            var list = new IResourceItem[items.Count];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = GetResoureItemFromPackage((ResourceItemType)(int)items[i][0], (int)items[i][2], (int)items[i][1]);
            }
            return list;
        }
    }
}
