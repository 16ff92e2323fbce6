/*
 * Lists one area's activities in a recycling scroll view and rebuilds the list whenever the
 * activity data raises its update event. addObject loads the prefab onto the current canvas
 * asynchronously, then init stores the area and fills the list, after which the scroll view asks
 * SetActivityInfo for each row.
 */
using HeavyDutyInspector;
using PBMsg;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LimitedActivityPanel : MonoBehaviour
{
    [Comment("標題")]
    public Text TitleTxt;
    [Comment("無限卷軸")]
    public ScrollRectV2 _ScrollRect;
    [Comment("沒有任何活動顯示物件")]
    public GameObject NoMoreActivityObj;

    private int CurrentAreaID { get; set; }

    public static void addObject(int areaID)
    {
        GameObject asset = Resources.Load("LimitedActivity/Prefab/LimitedActivityPanel", typeof(GameObject)) as GameObject;
        MainControl.NowCanvas.ExAddChildAsync(asset, (go) =>
        {
            LimitedActivityPanel laPanel = go.transform.GetComponent<LimitedActivityPanel>();
            laPanel.init(areaID);
        });
    }

    public void OnEnable()
    {
        // Registered here and removed in OnDisable, so an inactive panel receives no updates.
        Common.Data.PBDatas.LimitedActivityData.LimitedActivityInfoEvent.AddCallback(LimitedActivityEvenType.Update_Flag, UpdateActivity);
    }

    private List<LimitedActivityStruct> CurrentAreaList { get; set; }

    public void init(int areaID)
    {
        CurrentAreaID = areaID;

        TitleTxt.text = Common.Settings.PBSettingsV3.String[4762].Msg;

        UpdateList();
    }

    private void UpdateList()
    {
        // Filters by area, then sorts highest SortScore first; SetActivityInfo indexes straight
        // into this list, so this order is display order.
        CurrentAreaList = Common.Data.PBDatas.LimitedActivityData.AllList.Where(c => c.Setting.Area == CurrentAreaID).ToList();
        CurrentAreaList = CurrentAreaList.OrderByDescending(c => c.SortScore).ToList();

        // With zero rows, the empty-state object is shown instead.
        _ScrollRect.itemCount = CurrentAreaList.Count;
        NoMoreActivityObj.SetActive(CurrentAreaList.Count == 0);
    }

    public void SetActivityInfo(int index, GameObject panel)
    {
        LimitedActivityItem item = panel.GetComponent<LimitedActivityItem>();
        // OnClose lets an item destroy the whole panel.
        item.Initial(CurrentAreaList[index], OnClose);
    }

    private void UpdateActivity(params object[] param)
    {
        UpdateList();
    }

    public void OnClose()
    {
        Destroy(gameObject);
    }

    public void OnDisable()
    {
        Common.Data.PBDatas.LimitedActivityData.LimitedActivityInfoEvent.RemoveCallback(LimitedActivityEvenType.Update_Flag, UpdateActivity);
    }

}
