using UnityEngine;

namespace Common.Players
{
    /// <summary>
    /// A hero card as the screens show it: card id, born (出生度), level and break count.
    /// </summary>
    public class PlayerBase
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
