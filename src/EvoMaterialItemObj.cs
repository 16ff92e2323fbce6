using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One material slot of the evolution screen: the item's icon and its count against the count
/// needed.
/// </summary>
public class EvoMaterialItemObj : MonoBehaviour
{
    public Text TxCount;
    public GameObject IconContainer;

    public IResourceItem Item { get; private set; }

    public void InitialItemInfo(IResourceItem item, int needCount)
    {
        Clear();
        Item = item;
        item.AddIconObj(IconContainer);
        TxCount.text = string.Format("{0}/{1}", item.Count, needCount);
    }

    public void Clear()
    {
        Item = null;
        IconContainer.ExRemoveAllChildren();
        TxCount.text = string.Empty;
    }
}
