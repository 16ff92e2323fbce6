using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// A scroll list: setting itemCount makes one cell per item under content from the cell
/// prefab and calls onItemShow(index, cell) for each. A list let go of past its bounds springs
/// back and calls onExceedBoundsAndRebound with how far it went past.
/// </summary>
public class ScrollRectV2 : MonoBehaviour, IEndDragHandler
{
    [Serializable]
    public class ItemEvent : UnityEvent<int, GameObject>
    {
    }

    [Serializable]
    public class ExceedEvent : UnityEvent<Vector2>
    {
    }

    public RectTransform content;
    public GameObject prefab;
    public ItemEvent onItemShow = new ItemEvent();
    public ExceedEvent onExceedBoundsAndRebound = new ExceedEvent();
    private int _itemCount;

    protected virtual GameObject CellPrefab
    {
        get { return prefab; }
    }

    private float CellHeight
    {
        get { return ((RectTransform)CellPrefab.transform).sizeDelta.y; }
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
        content.anchoredPosition = new Vector2(content.anchoredPosition.x, index * CellHeight);
    }

    /// <summary>
    /// On letting go of a drag: content.anchoredPosition.y runs from 0 at the start to the cells'
    /// height less the list's own at the end; y past the end gives a positive distance, y below 0
    /// a negative one.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        float end = Mathf.Max(0, _itemCount * CellHeight - ((RectTransform)transform).sizeDelta.y);
        float y = content.anchoredPosition.y;
        float past = y < 0 ? y : Mathf.Max(0, y - end);
        if (past != 0)
        {
            content.anchoredPosition = new Vector2(content.anchoredPosition.x, y - past);
            onExceedBoundsAndRebound.Invoke(new Vector2(0, past));
        }
    }
}
