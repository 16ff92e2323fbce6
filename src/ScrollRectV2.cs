using System;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A scroll list: setting itemCount makes one cell per item under content from the cell
/// prefab and calls onItemShow(index, cell) for each.
/// </summary>
public class ScrollRectV2 : MonoBehaviour
{
    [Serializable]
    public class ItemEvent : UnityEvent<int, GameObject>
    {
    }

    public RectTransform content;
    public GameObject prefab;
    public ItemEvent onItemShow = new ItemEvent();
    private int _itemCount;

    protected virtual GameObject CellPrefab
    {
        get { return prefab; }
    }

    public int itemCount
    {
        get { return _itemCount; }
        set
        {
            _itemCount = value;
            while (content.childCount > value)
            {
                Destroy(content.GetChild(content.childCount - 1).gameObject);
            }
            while (content.childCount < value)
            {
                content.gameObject.ExAddChild(CellPrefab);
            }
            for (int i = 0; i < value; i++)
            {
                onItemShow.Invoke(i, content.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Moves content so that the cell at index is at the top.
    /// </summary>
    public void ScrollToItem(int index, bool immediately = false)
    {
        index = Mathf.Max(0, Mathf.Min(index, _itemCount - 1));
        float height = ((RectTransform)CellPrefab.transform).sizeDelta.y;
        content.anchoredPosition = new Vector2(content.anchoredPosition.x, index * height);
    }
}
