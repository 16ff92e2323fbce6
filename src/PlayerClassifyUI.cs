/*
 * Runs a sort and filter popup: Show puts it on the current canvas and init loads a SortData into
 * its tabs. Depending on the message type, init shows either the main sort tabs or the friend,
 * army or star panel, and in every case fills the attribute and Sep filter groups. In each filter
 * group an All tab stands for every option; it turns on when no individual tab is on and clears
 * them when picked. OnClose writes the chosen sort and filters back into the same SortData, calls
 * the callback and destroys the popup, while OnCloseBtn only destroys it.
 */
using UnityEngine;
using System.Collections.Generic;
using Cyrevio.UI;
using HeavyDutyInspector;
using Common.Data.PBDatas;
using Common.Data;
using UnityEngine.UI;
using Common.Audio;


public class PlayerClassifyUI : MonoBehaviour
{
    [Comment("主排序Gameobject", CommentType.Info)]
    public GameObject MainSortObj;
    [Comment("次排序Gameobject", CommentType.Info)]
    public GameObject SubSortObj;
    [Comment("Left Lines GameObject", CommentType.Info)]
    public GameObject Lines;

    [Comment("主排序TAB集合", CommentType.Info)]
    public TabButton[] MainTabs;

    [Comment("朋友排序控制塞選器", CommentType.Info)]
    public FriendClassifyUI FriendClassify;

    [Comment("部隊排序控制塞選器", CommentType.Info)]
    public ArmyClassifyUI ArmyClassify;

    [Comment("星星排序控制塞選器", CommentType.Info)]
    public StarClassifyUI StarClassify;

    [Comment("屬性TAB集合", CommentType.Info)]
    public TabButton[] CampTabs;
    [Comment("全屬性TAB", CommentType.Info)]
    public TabButton CampAllTab;
    [Comment("職業TAB集合", CommentType.Info)]
    public TabButton[] SepTabs;
    [Comment("全職業TAB", CommentType.Info)]
    public TabButton SepAllTab;

    [Comment("CloseBtn", CommentType.Info)]
    public Button CloseBtn;
    public Text NoneTxt;

    /// <summary>
    /// This is the same object the caller passed to Show, and OnClose overwrites its fields in
    /// place, so the caller sees the result.
    /// </summary>
    public SortData _sortData;
    private System.Action _callBack;
    private SortMsgType _currentSortMsgType;

    /// <summary>
    /// Values start at 1; the getters below return null or 0 for any other value.
    /// </summary>
    enum TabType
    {
        ATTRIBUTE = 1,
        SEP,
    }

    #region  方法

    public static GameObject Show(SortData data, System.Action callback, SortMsgType msgType = SortMsgType.NORMAL)
    {
        // Loaded on each call, so each Show creates a fresh popup.
        GameObject prefabRes = Resources.Load("Common/Prefab/PlayersClassify", typeof(GameObject)) as GameObject;
        GameObject prefabGo = MainControl.NowCanvas.ExAddChild(prefabRes);
        prefabGo.GetComponent<PlayerClassifyUI>().init(data, callback, msgType);
        return prefabGo;
    }

    void Start()
    {
    }

    // Initialize
    void init(SortData data, System.Action callback, SortMsgType msgType)
    {
        _callBack = callback;
        _sortData = data;
        _currentSortMsgType = msgType;

        CloseBtn.gameObject.SetActive(false);
        // The close button always starts hidden; the extra text appears only in NONE mode.
        NoneTxt.gameObject.SetActive(msgType == SortMsgType.NONE);

        switch (_currentSortMsgType)
        {
            // FRIEND and FRIEND_BATTLE share a branch; NONE and any unlisted mode fall to the
            // default, which sets only the filter groups.
            case SortMsgType.NORMAL:
                MainTabs.ForEach(c => { c.gameObject.SetActive(true); });
                showBtnStatus(data);
                break;
            case SortMsgType.FRIEND:
            case SortMsgType.FRIEND_BATTLE:
                showFriendBtnStatus(data, msgType);
                break;
            case SortMsgType.ARMY:
                showArmyBtnStatus(data, msgType);
                break;
            case SortMsgType.STAR:
                showStarBtnStatus(data, msgType);
                break;
            default:
                showNoneBtnStatus(data, msgType);
                break;
        }
    }

    #region SORT
    /// <summary> 玩家排序 </summary>
    void showBtnStatus(SortData data)
    {
        closeAllLeftClassifyUI();
        MainSortObj.SetActive(true);
        setMain(data);
        setInitData(data.Attribute, TabType.ATTRIBUTE);
        setInitData(data.Sep, TabType.SEP);
    }

    /// <summary> 設定主分類按鈕狀態 </summary>
    void setMain(SortData data)
    {
        // Main sort values start at 1, so value 1 selects tab 0, the reverse of the i + 1 in the
        // private getMainSort.
        MainTabs[(int)data.Type - 1].IsOnWithoutDispatchEvent = true;
    }

    /// <summary> 設定特殊分類按鈕狀態 </summary>
    void setInitData(List<int> list, TabType type)
    {
        // A list at least as long as the group means everything is chosen, so only the All tab is
        // set and the individual tabs are left as they are.
        if (list.Count >= getMaxNum(type))
        {
            getAllBtn(type).IsOnWithoutDispatchEvent = true;
        }
        else
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Ids are 1-based: Attribute {1, 3} turns on CampTabs[0] and CampTabs[2], then
                // CampAllTab goes off.
                getTabGroup(type)[list[i] - 1].IsOnWithoutDispatchEvent = true;
            }
            getAllBtn(type).IsOnWithoutDispatchEvent = false;
        }
    }

    #region FRIEND 朋友
    /// <summary> 朋友排序 </summary>
    void showFriendBtnStatus(SortData data, SortMsgType msgType)
    {
        closeAllLeftClassifyUI();
        FriendClassify.OnShow();
        if (msgType == SortMsgType.FRIEND)
        {
            // Plain friend mode hides the first friend tab and battle mode shows it; both then
            // select the tab at Type minus StartIndex.
            FriendClassify.MainTabs[0].gameObject.SetActive(false);
            FriendClassify.MainTabs[(int)data.Type - FriendClassify.StartIndex].IsOnWithoutDispatchEvent = true;
        }
        else if (msgType == SortMsgType.FRIEND_BATTLE)
        {
            FriendClassify.MainTabs[0].gameObject.SetActive(true);
            FriendClassify.MainTabs[(int)data.Type - FriendClassify.StartIndex].IsOnWithoutDispatchEvent = true;
        }
        setInitData(data.Attribute, TabType.ATTRIBUTE);
        setInitData(data.Sep, TabType.SEP);
    }
    #endregion

    #region ARMY 部隊
    /// <summary> 部隊排序 </summary>
    void showArmyBtnStatus(SortData data, SortMsgType msgType)
    {
        closeAllLeftClassifyUI();
        ArmyClassify.OnShow();

        // The index is Type minus StartIndex, so ARMY_RACIAL selects the first army tab.
        ArmyClassify.MainTabs[(int)data.Type - ArmyClassify.StartIndex].IsOnWithoutDispatchEvent = true;
        setInitData(data.Attribute, TabType.ATTRIBUTE);
        setInitData(data.Sep, TabType.SEP);
    }
    #endregion

    void showNoneBtnStatus(SortData data, SortMsgType msgType)
    {
        closeAllLeftClassifyUI();
        setInitData(data.Attribute, TabType.ATTRIBUTE);
        setInitData(data.Sep, TabType.SEP);
    }

    void showStarBtnStatus(SortData data, SortMsgType msgType)
    {
        closeAllLeftClassifyUI();
        StarClassify.OnShow();
        // Same offset rule as the army panel, using the star panel's StartIndex.
        StarClassify.MainTabs[(int)data.Type - StarClassify.StartIndex].IsOnWithoutDispatchEvent = true;
        setInitData(data.Attribute, TabType.ATTRIBUTE);
        setInitData(data.Sep, TabType.SEP);
    }

    void closeAllLeftClassifyUI()
    {
        // Hides every left-side panel so each show method can then open at most one of them.
        MainSortObj.SetActive(false);
        FriendClassify.OnHide();
        ArmyClassify.OnHide();
        StarClassify.OnHide();
    }
    #endregion

    #region get_方法

    TabButton[] getTabGroup(TabType type)
    {
        switch (type)
        {
            case TabType.ATTRIBUTE:
                return CampTabs;
            case TabType.SEP:
                return SepTabs;
            default:
                return null;
        }
    }

    int getMaxNum(TabType type)
    {
        switch (type)
        {
            case TabType.ATTRIBUTE:
                return CampTabs.Length;
            case TabType.SEP:
                return SepTabs.Length;
            default:
                return 0;
        }
    }

    TabButton getAllBtn(TabType type)
    {
        switch (type)
        {
            case TabType.ATTRIBUTE:
                return CampAllTab;
            case TabType.SEP:
                return SepAllTab;
            default:
                return null;
        }
    }

    /// <summary>
    /// Maps a group to its All tab handler, OnClickCampAllBtn or OnClickSepAllBtn.
    /// </summary>
    System.Action<bool> getAllBtnAction(TabType type)
    {
        switch (type)
        {
            case TabType.ATTRIBUTE:
                return OnClickCampAllBtn;
            case TabType.SEP:
                return OnClickSepAllBtn;
            default:
                return null;
        }
    }

    //檢查有沒有都沒選，有的話改成選全部
    void checkTabClick(TabType type)
    {
        bool attrClick = false;
        getTabGroup(type).ForEach(c =>
        {
            if (c.IsOn)
            {
                attrClick = true;
            }
        });
        // The All tab ends up on exactly when no tab in the group is on: checking one tab turns
        // All off, and unchecking the last turns it back on.
        getAllBtn(type).IsOnWithoutDispatchEvent = !attrClick;
    }

    // 按全部按鈕，清掉其他
    void clickAllBtn(bool status, TabType type)
    {
        // Turning All on clears each individual tab through IsOn; turning it off sets it straight
        // back on, so it only goes off through checkTabClick when a tab is picked.
        if (status)
        {
            getTabGroup(type).ForEach(c => c.IsOn = false);
        }
        else
        {
            getAllBtn(type).IsOnWithoutDispatchEvent = true;
        }
    }

    //主類別
    SelectSort getMainSort
    {
        get
        {
            // Gives 0 when no main tab is on, otherwise the first on tab's index plus 1, so the
            // third tab gives value 3.
            int mainSort = 0;
            for (int i = 0; i < MainTabs.Length; i++)
            {
                if (MainTabs[i].IsOn)
                {
                    mainSort = i + 1;
                    break;
                }
            }
            return (SelectSort)mainSort;
        }
    }

    List<int> getSortList(TabType type)
    {
        // Collects the 1-based ids of the tabs that are on, so tabs 2 and 4 give {2, 4}; with none
        // on it returns the full list instead, so a saved filter is never empty.
        List<int> groupA = new List<int>();
        for (int i = 0; i < getTabGroup(type).Length; i++)
        {
            if (getTabGroup(type)[i].IsOn)
            {
                groupA.Add(i + 1);
            }
        }
        if (groupA.Count == 0)
        {
            groupA = getAllList(type);
        }
        return groupA;
    }

    List<int> getAllList(TabType type)
    {
        // The full lists match the SortData defaults: four attribute ids and five Sep ids.
        switch (type)
        {
            case TabType.ATTRIBUTE:
                List<int> attr = new List<int>();
                attr.Add((int)ATTRIBUTE.火1);
                attr.Add((int)ATTRIBUTE.水2);
                attr.Add((int)ATTRIBUTE.木3);
                attr.Add((int)ATTRIBUTE.光4);
                return attr;
            case TabType.SEP:
                List<int> sep = new List<int>();
                sep.Add((int)SEP.攻擊1);
                sep.Add((int)SEP.防禦2);
                sep.Add((int)SEP.回復3);
                sep.Add((int)SEP.干擾4);
                sep.Add((int)SEP.魔法5);
                return sep;
            default:
                return null;
        }
    }
    #endregion

    #endregion

    #region UI  方法
    public void OnClose()
    {
        // NONE always saves STAR and NORMAL reads the main tabs; FRIEND and FRIEND_BATTLE fall to
        // the default and read the friend panel.
        switch (_currentSortMsgType)
        {
            case SortMsgType.NONE:
                _sortData.Type = SelectSort.STAR;
                break;
            case SortMsgType.NORMAL:
                _sortData.Type = getMainSort;
                break;
            case SortMsgType.ARMY:
                _sortData.Type = ArmyClassify.getMainSort;
                break;
            case SortMsgType.STAR:
                _sortData.Type = StarClassify.getMainSort;
                break;
            default:
                _sortData.Type = FriendClassify.getMainSort;
                break;
        }
        // The filters are saved as new lists built from the tabs, replacing the old lists rather
        // than editing them.
        _sortData.Attribute = getSortList(TabType.ATTRIBUTE);
        _sortData.Sep = getSortList(TabType.SEP);

        // The callback runs after SortData is updated, so it can read the new values at once.
        _callBack();
        Destroy(gameObject);
    }

    /// <summary>
    /// Replaces the callback that OnClose will call.
    /// </summary>
    public void ResetCallBack(System.Action callback)
    {
        _callBack = callback;
    }

    /// <summary>
    /// Discards the choices: neither SortData nor the callback is touched.
    /// </summary>
    public void OnCloseBtn()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// The status argument is ignored; the group is re-read to keep the All tab in step.
    /// </summary>
    public void OnClickCampTab(bool status)
    {
        checkTabClick(TabType.ATTRIBUTE);
    }
    public void OnClickSepTab(bool status)
    {
        checkTabClick(TabType.SEP);
    }

    public void OnClickCampAllBtn(bool status)
    {
        clickAllBtn(status, TabType.ATTRIBUTE);
    }
    public void OnClickSepAllBtn(bool status)
    {
        clickAllBtn(status, TabType.SEP);
    }
    #endregion
}


[System.Serializable]
public class SortData
{
    public SelectSort Type;
    public List<int> Attribute { get; set; }
    public List<int> Sep { get; set; }
    public bool Increase;
    /// <summary>
    /// By default every attribute id and every Sep id is selected, matching getAllList.
    /// </summary>
    public SortData(SelectSort type = SelectSort.STAR, bool increase = false)
    {
        this.Type = type;
        this.Increase = increase;
        this.Attribute = new List<int>() { (int)ATTRIBUTE.火1, (int)ATTRIBUTE.水2, (int)ATTRIBUTE.木3, (int)ATTRIBUTE.光4 };
        this.Sep = new List<int>() { (int)SEP.攻擊1, (int)SEP.防禦2, (int)SEP.回復3, (int)SEP.干擾4, (int)SEP.魔法5 };
    }
    /// <summary>
    /// Copies the list references, so the copy shares lists with the source until either one is
    /// given new lists, as OnClose does.
    /// </summary>
    public SortData(SortData clone)
    {
        this.Type = clone.Type;
        this.Increase = clone.Increase;
        this.Attribute = clone.Attribute;
        this.Sep = clone.Sep;
    }
}
