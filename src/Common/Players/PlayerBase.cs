using System;
using Common.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Common.Players
{
    /// <summary>
    /// A hero card as the screens show it: card id, born (出生度), level and break count.
    /// </summary>
    public class PlayerBase : IResourceItem
    {
        public int CardId { get; private set; }
        public int Born { get; private set; }
        public int Level { get; private set; }
        public int Break { get; private set; }

        public PlayerBase(int cardId, int born, int level, int breakCount)
        {
            CardId = cardId;
            Born = born;
            Level = level;
            Break = breakCount;
        }

        /// <summary>
        /// The card as the tables give it: born 1, level 1, no break.
        /// </summary>
        public PlayerBase(int cardId)
            : this(cardId, 1, 1, 0)
        {
        }

        public int Star { get { return PBSettingsV3.Card[CardId].Star; } }

        /// <summary>
        /// The hero's own jigsaw (stage) id.
        /// </summary>
        public int PlayerJigsaw { get { return PBSettingsV3.Card[CardId].Jigsaw; } }

        /// <summary>
        /// Shows the card art of the size on image.
        /// </summary>
        public void AddCardImage(PlayerImageSize size, RawImage image)
        {
            image.texture = Resources.Load<Texture>("Textures/Card/" + size + "/" + CardId);
        }

        // As a resource item: one card of CARD type, named by the card table.
        public int Count { get; set; } = 1;
        public ResourceItemType ResourceType { get { return ResourceItemType.CARD; } }
        public string ResourceName { get { return PBSettingsV3.Card[CardId] != null ? PBSettingsV3.Card[CardId].Name : null; } }
        public string UsingTypeName { get { return ResourceName; } }
        public string UsingTypeMsg { get { return ResourceName + " x" + Count; } }
        public string UsingDescriptionMsg { get { return null; } }

        public void AddToResource()
        {
            // The player's cards are kept by the player data on the server.
            throw new NotSupportedException("player data");
        }

        public void ShowTip(GameObject parent)
        {
            Common.Resource.ResourceItemView.Add(parent, "ResourceItem/Tip", this);
        }

        public GameObject AddIconObj(GameObject parent, object[] param = null)
        {
            return Common.Resource.ResourceItemView.Add(parent, "ResourceItem/Icon", this);
        }

        public GameObject AddBigCardObj(GameObject parent, object[] param = null)
        {
            return Common.Resource.ResourceItemView.Add(parent, "ResourceItem/BigCard", this);
        }

        /// <summary>
        /// Puts a small card view showing this player under parent.
        /// </summary>
        public GameObject AddSmallCardObj(GameObject parent, object[] param = null)
        {
            GameObject prefab = Resources.Load("prefabs/Card/PlayerSmallCardV2", typeof(GameObject)) as GameObject;
            GameObject go = parent.ExAddChild(prefab);
            go.GetComponent<PlayerSmallCardV2>().ResetUI(this, param);
            return go;
        }
    }
}
