/*
 * Drives start-up screens through their buttons and tabs: booting Main, the login clause panel,
 * and the sort panel. The sort panel reads a SortData into tabs in each mode and writes them back
 * on close. Boot instantiates Main only when no MainControl exists, so tests run in any order.
 * Click invokes the Button found at a child path.
 */
using System.Collections.Generic;
using Common.Settings;
using Cyrevio.UI;
using UnityEngine;
using UnityEngine.UI;

public class ScreensStartTests
{
    static void Boot()
    {
        if (MainControl.Instance == null)
        {
            Object.Instantiate(Resources.Load<GameObject>("Main"));
        }
    }

    static void Click(Component screen, string path)
    {
        screen.transform.Find(path).GetComponent<Button>().onClick.Invoke();
    }

    [Fact]
    public void MainControlBootsWithCanvasAndTables()
    {
        // A row added before Main is instantiated is gone afterwards, so booting rebuilds the
        // string table from its shipped rows.
        PBSettingsV3.String.AddRow(new Common.Settings.TablesV3.StringTable.Row { Id = 1, Msg = "not shipped" });
        var root = Object.Instantiate(Resources.Load<GameObject>("Main"));
        Assert.Same(root, MainControl.NowCanvas);
        Assert.Same(root.GetComponent<MainControl>(), MainControl.Instance);
        Assert.False(PBSettingsV3.String.ContainsRow(1));
        Assert.Equal("No rank", PBSettingsV3.String[1822].Msg);
    }

    [Fact]
    public void LoginClausePanelShowsBothTextsAndOkAgrees()
    {
        Boot();
        // EngineLoop.Run must run before the texts are read; OK marks the request both agreed and
        // closed, and destroys the panel.
        var request = new UIRequest_LoginClausePanel("Rules", "Body");
        var panel = (LoginClausePanel)UIPanel.Show(request);
        EngineLoop.Run();
        Assert.Equal("Rules", panel.TxRuleTitle.text);
        Assert.Equal("Body", panel.TxRuleContent.text);
        Click(panel, "OkBtn");
        Assert.True(request.IsAgree && request.IsClosed);
        Assert.True(panel == null);

        // Cancel closes the request without agreeing.
        var cancel = new UIRequest_LoginClausePanel("Rules", "Body");
        Click(UIPanel.Show(cancel), "CancelBtn");
        Assert.True(cancel.IsClosed);
        Assert.False(cancel.IsAgree);
    }

    [Fact]
    public void SortPanelSetsTabsFromSortDataInEachMode()
    {
        Boot();
        // A tab index is the id minus one, so attributes 2 and 4 turn on CampTabs 1 and 3. With
        // specific camps chosen the All tab is off, and with no Sep list SepAllTab is on.
        var data = new SortData(SelectSort.LEVEL) { Attribute = new List<int> { 2, 4 } };
        var ui = PlayerClassifyUI.Show(data, () => { }).GetComponent<PlayerClassifyUI>();
        Assert.True(ui.MainSortObj.activeSelf && ui.MainTabs[1].IsOn && !ui.MainTabs[0].IsOn);
        Assert.True(ui.CampTabs[1].IsOn && ui.CampTabs[3].IsOn && !ui.CampTabs[0].IsOn);
        Assert.False(ui.CampAllTab.IsOn);
        Assert.True(ui.SepAllTab.IsOn && !ui.SepTabs[0].IsOn);
        // The default mode shows the main sort block and hides both the none text and the close
        // button.
        Assert.False(ui.NoneTxt.gameObject.activeSelf || ui.CloseBtn.gameObject.activeSelf);

        // Friend, army and star modes hide the main sort block and show only their own classify
        // group, with the tab for the given sort on; NONE shows only the none text.
        ui = PlayerClassifyUI.Show(new SortData(SelectSort.F_LAST_TIME), () => { }, SortMsgType.FRIEND).GetComponent<PlayerClassifyUI>();
        Assert.False(ui.MainSortObj.activeSelf || ui.FriendClassify.MainTabs[0].gameObject.activeSelf);
        Assert.True(ui.FriendClassify.gameObject.activeSelf && ui.FriendClassify.MainTabs[1].IsOn);
        ui = PlayerClassifyUI.Show(new SortData(SelectSort.ARMY_LV), () => { }, SortMsgType.ARMY).GetComponent<PlayerClassifyUI>();
        Assert.True(ui.ArmyClassify.gameObject.activeSelf && ui.ArmyClassify.MainTabs[2].IsOn);
        Assert.False(ui.FriendClassify.gameObject.activeSelf || ui.StarClassify.gameObject.activeSelf);
        ui = PlayerClassifyUI.Show(new SortData(SelectSort.STAR_2), () => { }, SortMsgType.STAR).GetComponent<PlayerClassifyUI>();
        Assert.True(ui.StarClassify.gameObject.activeSelf && ui.StarClassify.MainTabs[2].IsOn);
        ui = PlayerClassifyUI.Show(new SortData(), () => { }, SortMsgType.NONE).GetComponent<PlayerClassifyUI>();
        Assert.True(ui.NoneTxt.gameObject.activeSelf);
        Assert.False(ui.MainSortObj.activeSelf || ui.ArmyClassify.gameObject.activeSelf || ui.StarClassify.gameObject.activeSelf);
    }

    [Fact]
    public void SortPanelWritesTabsBackOnClose()
    {
        Boot();
        var data = new SortData();
        int called = 0;
        var ui = PlayerClassifyUI.Show(data, () => called++).GetComponent<PlayerClassifyUI>();
        // MainTabs 4 picks ATK and CampTabs 1 picks attribute 2. SepTabs 0, clicked twice, ends
        // off, so Sep falls back to All and is written as every id from 1 to 5.
        ui.MainTabs[4].OnPointerClick(null);
        ui.CampTabs[1].OnPointerClick(null);
        ui.SepTabs[0].OnPointerClick(null);
        ui.SepTabs[0].OnPointerClick(null);
        Assert.True(ui.SepAllTab.IsOn && !ui.CampAllTab.IsOn && !ui.MainTabs[0].IsOn);
        // OK writes the tabs into the same SortData, runs the callback once and destroys the
        // panel.
        Click(ui, "OkBtn");
        Assert.Equal(SelectSort.ATK, data.Type);
        Assert.Equal(new List<int> { 2 }, data.Attribute);
        Assert.Equal(new List<int> { 1, 2, 3, 4, 5 }, data.Sep);
        Assert.Equal(1, called);
        Assert.True(ui == null);

        // All clears the picked tabs, and turning it off leaves it on: no filter gives every id
        ui = PlayerClassifyUI.Show(data, () => called++).GetComponent<PlayerClassifyUI>();
        ui.CampAllTab.OnPointerClick(null);
        Assert.True(ui.CampAllTab.IsOn && !ui.CampTabs[1].IsOn);
        ui.CampAllTab.OnPointerClick(null);
        Assert.True(ui.CampAllTab.IsOn);
        ui.OnClose();
        Assert.Equal(new List<int> { 1, 2, 3, 4 }, data.Attribute);

        // Star mode's pick is read from the panel's _sortData, and StarClassify tab 3 gives
        // STAR_3. In NONE mode, OnClose sets STAR whatever type was passed.
        ui = PlayerClassifyUI.Show(new SortData(SelectSort.STAR_1), () => called++, SortMsgType.STAR).GetComponent<PlayerClassifyUI>();
        ui.StarClassify.MainTabs[3].OnPointerClick(null);
        var star = ui._sortData;
        ui.OnClose();
        Assert.Equal(SelectSort.STAR_3, star.Type);
        var none = new SortData(SelectSort.LEVEL);
        PlayerClassifyUI.Show(none, () => called++, SortMsgType.NONE).GetComponent<PlayerClassifyUI>().OnClose();
        Assert.Equal(SelectSort.STAR, none.Type);

        // the close button drops the changes and calls nothing
        var kept = new SortData(SelectSort.LEVEL);
        // called is 4 here, one each from OK and the three OnClose calls, and it must stay 4 after
        // the close button.
        ui = PlayerClassifyUI.Show(kept, () => called++).GetComponent<PlayerClassifyUI>();
        ui.MainTabs[0].OnPointerClick(null);
        ui.CampTabs[0].OnPointerClick(null);
        Click(ui, "CloseBtn");
        Assert.Equal(SelectSort.LEVEL, kept.Type);
        Assert.Equal(4, kept.Attribute.Count);
        Assert.Equal(4, called);
    }
}
