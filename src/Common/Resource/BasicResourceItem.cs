/*
 * Resource item known only by its type and count. It names and describes itself from the
 * PBSettingsV3.Basic row whose id is the type's int value. It builds its icon, small card, big
 * card and tip views through ResourceItemView, with one prefab path each. ResourceName is virtual,
 * so a subclass changes the name shown by UsingTypeMsg and by every view that SetItem fills.
 */
using System;
using Common.Settings;
using UnityEngine;

namespace Common.Resource
{
    /// <summary>
    /// A resource counted by type only (gold, money, stamina ...), named by the basic table.
    /// </summary>
    public class BasicResourceItem : IResourceItem
    {
        public BasicResourceItem(ResourceItemType type, int count)
        {
            ResourceType = type;
            Count = count;
        }

        public int Count { get; set; }

        public ResourceItemType ResourceType { get; private set; }

        public virtual string ResourceName { get { return UsingTypeName; } }

        public string UsingTypeName
        {
            // Yields null when the Basic row lookup yields null; the row is looked up twice, once
            // for the check and once for the name.
            get { return PBSettingsV3.Basic[(int)ResourceType] != null ? PBSettingsV3.Basic[(int)ResourceType].CnName : null; }
        }

        /// <summary>
        /// Goes through the virtual ResourceName, so a name of Gold with Count 5 gives "Gold x5".
        /// </summary>
        public string UsingTypeMsg { get { return ResourceName + " x" + Count; } }

        public virtual string UsingDescriptionMsg
        {
            get { return PBSettingsV3.Basic[(int)ResourceType] != null ? PBSettingsV3.Basic[(int)ResourceType].Msg : null; }
        }

        public void AddToResource()
        {
            // The player's stock is kept by the player data, which is not part of this build.
            throw new NotSupportedException("player data");
        }

        /// <summary>
        /// Builds the tip view the same way as the Add methods but does not hand the created object
        /// back.
        /// </summary>
        public void ShowTip(GameObject parent)
        {
            ResourceItemView.Add(parent, "ResourceItem/Tip", this);
        }

        public GameObject AddIconObj(GameObject parent, object[] param = null)
        {
            return ResourceItemView.Add(parent, "ResourceItem/Icon", this);
        }

        public GameObject AddSmallCardObj(GameObject parent, object[] param = null)
        {
            return ResourceItemView.Add(parent, "ResourceItem/SmallCard", this);
        }

        public GameObject AddBigCardObj(GameObject parent, object[] param = null)
        {
            return ResourceItemView.Add(parent, "ResourceItem/BigCard", this);
        }
    }
}
