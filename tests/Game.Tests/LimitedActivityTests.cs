/*
 * Checks that the limited activity panel lists only its own area's activities, highest SortScore
 * first, and shows the empty marker when none match. It also checks that the panel refreshes on
 * new data only while enabled. Open boots Main once, adds a panel for an area, runs the loop so
 * the panel builds, and returns the newest canvas child.
 */
using System.Linq;
using Common.Data.PBDatas;
using UnityEngine;
using UnityEngine.UI;

public class LimitedActivityTests
{
    static LimitedActivityPanel Open(int area)
    {
        if (MainControl.Instance == null)
        {
            Object.Instantiate(Resources.Load<GameObject>("Main"));
        }
        LimitedActivityPanel.addObject(area);
        EngineLoop.Run();
        var canvas = MainControl.NowCanvas.transform;
        return canvas.GetChild(canvas.childCount - 1).GetComponent<LimitedActivityPanel>();
    }

    static string[] Names(LimitedActivityPanel panel)
    {
        return panel.GetComponentsInChildren<LimitedActivityItem>().Select(i => i.NameTxt.text).ToArray();
    }

    [Fact]
    public void PanelListsItsAreaByScoreAndOnlyAnEnabledPanelRefreshes()
    {
        // Area 1 holds A with score 1 and C with 5, so C is listed before A; area 3 has nothing.
        LimitedActivityData.SetData(Json.Parse("[{Setting:{Area:1,Name:'A'},SortScore:1},"
            + "{Setting:{Area:2,Name:'B'},SortScore:9},{Setting:{Area:1,Name:'C'},SortScore:5}]"));
        var panel = Open(1);
        var empty = Open(3);
        Assert.Equal("Limited Events", panel.TitleTxt.text);
        Assert.Equal(new[] { "C", "A" }, Names(panel));
        Assert.False(panel.NoMoreActivityObj.activeSelf);
        Assert.Empty(Names(empty));
        Assert.True(empty.NoMoreActivityObj.activeSelf);

        // The area 3 panel is hidden before the new data arrives, so it keeps zero items even
        // though D now belongs to its area.
        empty.gameObject.SetActive(false);
        LimitedActivityData.SetData(Json.Parse("[{Setting:{Area:3,Name:'D'},SortScore:1},{Setting:{Area:1,Name:'E'},SortScore:7}]"));
        Assert.Equal(new[] { "E" }, Names(panel));
        Assert.Equal(0, empty._ScrollRect.itemCount);
        Assert.True(empty.NoMoreActivityObj.activeSelf);

        // Go closes the panel, and Unity's equality then reports it as null. The empty data set at
        // the end leaves no activities behind.
        panel.GetComponentInChildren<LimitedActivityItem>().transform.Find("GoBtn").GetComponent<Button>().onClick.Invoke();
        Object.Destroy(empty.gameObject);
        Assert.True(panel == null);
        LimitedActivityData.SetData(Json.Parse("[]"));
    }
}
