/*
 * Components set up in the inspector that place a resource item or hero card under their own
 * GameObject when woken. GuideBookCountItem builds server-format Json text from Type, Items and
 * Count and hands the resulting item to the shared AddObj. GuideBookPlayerCard builds a PlayerBase
 * from CardId, Born, Level and Break and hands it over the same way. AddObj picks icon, big card
 * or small card from gameObjectType. It does nothing for a null item or an unlisted type.
 */
using UnityEngine;
using Engine.Resource;
using Common.Resource;
using Json = Engine.Json;
using HeavyDutyInspector;
using Common.Players;

namespace GuideBook
{
    /// <summary>
    /// 道具(資源類)
    /// </summary>
    public class GuideBookCountItem : GuideBookItemBase
    {
        [Comment("資源主類型", CommentType.Info)]
        public int Type = -1;
        [Comment("資源副類型", CommentType.Info)]
        public int Items;
        [Comment("數量", CommentType.Info)]
        public int Count;
        [Comment("要顯示的物件類型(icon, 大卡, 小卡)", CommentType.Info)]
        public ItemGameObjectType gameObjectType;

        /// <summary>
        /// Awake runs once per object, so changing these fields afterwards does not rebuild the
        /// item.
        /// </summary>
        private void Awake()
        {
            Json json = null;
            // For the listed kinds, Items 12 and Count 3 give [Type,[12,3]]. Other kinds except
            // CARD give [Type,3]. CARD leaves json null, so nothing is added.
            switch ((ResourceItemType)Type)
            {
                case ResourceItemType.CARD:
                    break;
                case ResourceItemType.LIGHT_STONE:
                case ResourceItemType.ATTRIBUTE_FOOD:
                case ResourceItemType.ATTRIBUTE_ITEM_UP:
                case ResourceItemType.FOOD:
                case ResourceItemType.ARMY_CHIP:
                case ResourceItemType.AWAKE:
                case ResourceItemType.BUFF:
                case ResourceItemType.COMMON_CHIP:
                case ResourceItemType.HERO_CHIP:
                case ResourceItemType.CONSUME:
                case ResourceItemType.SOUL:
                case ResourceItemType.OFFICE_POINT:
                case ResourceItemType.BOOK:
                case ResourceItemType.ITEM_UP:
                    json = Json.Parse("[" + Type + ",[" + Items + "," + Count + "]]");
                    break;
                default:
                    json = Json.Parse("[" + Type + "," + Count + "]");
                    break;
            }

            if (json == null) return;

            // AddObj returns without adding anything when the item built from the Json is null.
            AddObj(Engine.Resource.ResourceManager.GetResoureItemFromServer(json), gameObjectType);
        }
    }
    public class GuideBookItemBase : MonoBehaviour
    {
        /// <summary>
        /// Attaches the item's visual under this component's GameObject. The caller picks the form
        /// through type.
        /// </summary>
        protected void AddObj(IResourceItem item, ItemGameObjectType type)
        {
            if (item == null)
                return;

            switch (type)
            {
                case ItemGameObjectType.ICON:
                    item.AddIconObj(gameObject);
                    break;
                case ItemGameObjectType.BIG_CARD:
                    item.AddBigCardObj(gameObject);
                    break;
                case ItemGameObjectType.SMALL_CARD:
                    item.AddSmallCardObj(gameObject);
                    break;
                default:
                    break;
            }           
        }       
    }

    /// <summary>
    /// 卡片
    /// </summary>
    public class GuideBookArmy : GuideBookItemBase
    {
        /// <summary>
        /// These fields do nothing on their own. GuideBookPlayerCard reads CardId, Born, Level and
        /// gameObjectType in its Awake.
        /// </summary>
        [Comment("英雄ID", CommentType.Info)]
        public int CardId;
        [Comment("要顯示的物件類型(icon, 大卡, 小卡)", CommentType.Info)]
        public ItemGameObjectType gameObjectType;
        [Comment("出生度", CommentType.Info)]
        public int Born;
        [Comment("等級", CommentType.Info)]
        public int Level;
    }

    /// <summary>
    /// 玩家卡
    /// </summary>
    public class GuideBookPlayerCard : GuideBookArmy
    {
        [Comment("突破次數", CommentType.Info)]
        public int Break = 1;
        [Comment("覺醒資料 1有覺醒 0沒覺醒 (10100)", CommentType.Info)]
        public string AwakeStatus = "10100";

        private void Awake()
        {
            char[] awakeChar = AwakeStatus.ToCharArray();
            int awakeNum = 0; //儲存要覺醒的狀態
            int charCode = 0;

            for (int i = 0; i < awakeChar.Length; i++)
            {
                charCode = awakeChar[i];
                if (charCode - 48 > 0) //此段是比較字元對應的數字
                {
                    awakeNum += 1 << i;
                }
            }

            // The card is built from CardId, Born, Level and Break, and Break defaults to 1.
            var card = new PlayerBase(CardId, Born, Level, Break);
            if (card == null)
                return;
            AddObj(card, gameObjectType);
        }

        void OnEnable()
        {
            char[] awakeChar = AwakeStatus.ToCharArray();
        }
    }
}
