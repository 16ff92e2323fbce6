/*
 * Base for a tab panel that shows or hides its own game object. It turns the selected tab into a
 * SelectSort value offset by StartIndex, which subclasses override.
 */
using UnityEngine;
using Cyrevio.UI;
using HeavyDutyInspector;
using Common.Data;
using Common.Data.PBDatas;

public class ClassifyUIBaseUI : MonoBehaviour
{
    [Comment("朋友tab標籤按鈕", CommentType.Info)]
    public TabButton[] MainTabs;

    public virtual int StartIndex { get { return 0; } }

    /// <summary>
    /// 主類別
    /// </summary>
    public SelectSort getMainSort
    {
        get
        {
            // The first tab that is on wins; with none on the result is StartIndex itself, and the
            // second tab on gives StartIndex + 1.
            int mainSort = 0;
            for (int i = 0; i < MainTabs.Length; i++)
            {
                if (MainTabs[i].IsOn)
                {
                    mainSort = i;
                    break;
                }
            }
            return (SelectSort)(mainSort + StartIndex);
        }
    }

    public void OnShow()
    {
        gameObject.SetActive(true);
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }

    public void SetBtn(TabButton btn)
    {
        

    }
}
