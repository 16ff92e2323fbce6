/*
 * Enhance item that keeps its item_up row id and takes its name from that row. Its type stays
 * ITEM_UP, so the description still comes from the Basic table.
 */
using Common.Settings;

namespace Common.Resource
{
    /// <summary>
    /// An enhance item of the item_up table.
    /// </summary>
    public class ItemUpResourceItem : BasicResourceItem
    {
        public ItemUpResourceItem(int id, int count) : base(ResourceItemType.ITEM_UP, count)
        {
            Id = id;
        }

        public int Id { get; private set; }

        public override string ResourceName
        {
            // Null when the ItemUp lookup for Id yields null.
            get { return PBSettingsV3.ItemUp[Id] != null ? PBSettingsV3.ItemUp[Id].Name : null; }
        }
    }
}
