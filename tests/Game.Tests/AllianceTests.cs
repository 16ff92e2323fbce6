/*
 * Drives the alliance screens end to end against one Server shared by every test, whose Alliances
 * list the tests edit under its lock and restore afterwards. Boot instantiates Main on first use,
 * points MainControl at the server, logs a player in, resets AllianceConfig.ThisUIData and removes
 * popups, so each test starts with fresh UI data while the server and MainControl persist. Click
 * and Pull invoke UI handlers and then EngineLoop.Run; with run false the work is left pending, so
 * a second action can be raced against a reply held behind the lock. Message reads the newest
 * popup's text, and League gives the expected text for a string id.
 */
using System;
using System.Linq;
using Assets.Alliance.Scripts;
using Assets.Alliance.Scripts.Enums;
using Engine.Net;
using GameServer;
using UnityEngine;
using UnityEngine.UI;

public class AllianceTests
{
    /// <summary>
    /// Built once for the class, so a test that adds alliances removes them again before it
    /// asserts, keeping the counts other tests expect.
    /// </summary>
    static readonly Server Server = new Server(Server.FreePort(), AllianceConfig.SINGLE_LIST_NUMS).Start();

    static GameObject Boot(string player = "p1")
    {
        // Main is instantiated only on the first boot; later boots reuse MainControl.Instance and
        // only reset the server path, login and UI data.
        if (MainControl.Instance == null)
        {
            UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Main"));
        }
        MainControl.Instance.ServerPath = Server.Url;
        // RankListComesFromServerAndIsCached expects the default player's own rank to be that of
        // alliance 3.
        NetManager.Control.LoginSuccess(player, "s");
        AllianceConfig.ThisUIData = new AllianceUIData();
        // Popups left by an earlier test are removed so that Message reports only what this test
        // raises.
        MainControl.NowCanvas.GetComponentsInChildren<CommonMessage>().ToList().ForEach(m => UnityEngine.Object.Destroy(m.gameObject));
        return MainControl.NowCanvas;
    }

    static void Click(Component screen, string path, bool run = true)
    {
        // A wrong path makes Find return null and the test fail with a null reference.
        screen.transform.Find(path).GetComponent<Button>().onClick.Invoke();
        // With run false the click's request is left unanswered until a later EngineLoop.Run.
        if (run) EngineLoop.Run();
    }

    static string Message()
    {
        // Null when no popup is open, which tests use to assert that no error was shown.
        var message = MainControl.NowCanvas.GetComponentsInChildren<CommonMessage>().LastOrDefault();
        return message == null ? null : message.MsgTxt.text;
    }

    static string League(int id)
    {
        return Common.Settings.PBSettingsV3.League.String[id].Msg;
    }

    static AllianceListRow[] Rows(ScrollRectV2_Resource list)
    {
        return list.content.GetComponentsInChildren<AllianceListRow>();
    }

    /// <summary>Drags the list's content to y and lets go; run: waits for what that asks.</summary>
    static void Pull(ScrollRectV2 list, float y, bool run = true)
    {
        // In the search test a pull to -40 keeps the 20 rows and snaps back to 0, while a pull to
        // 40 adds the next page.
        list.content.anchoredPosition = new Vector2(0, y);
        list.OnEndDrag(new UnityEngine.EventSystems.PointerEventData());
        if (run) EngineLoop.Run();
    }

    [Fact]
    public void RankScreenSwitchesTabsAndReturnResetsState()
    {
        var ui = AllianceRankUI.addObject(Boot()).GetComponent<AllianceRankUI>();
        EngineLoop.Run();
        Assert.NotNull(ui.UIPos.GetComponentInChildren<AllianceRankInUI>());
        // Which of the two mode buttons is shown flips when the screen switches to the search
        // list.
        Assert.True(ui.ModeBtns[1].activeSelf && !ui.ModeBtns[0].activeSelf);
        Click(ui, "SearchBtn");
        Assert.Null(ui.UIPos.GetComponentInChildren<AllianceRankInUI>());
        Assert.NotNull(ui.UIPos.GetComponentInChildren<AllianceSearchListUI>());
        Assert.True(ui.ModeBtns[0].activeSelf && !ui.ModeBtns[1].activeSelf);

        // The screen is put in the rank state with nonzero ids so the return click must visibly
        // reset each of them.
        AllianceConfig.ThisUIData.InAllianceType = InUIType.RANK;
        AllianceRankInUI.NowAllianceID = AllianceSearchListUI.NowAllianceID = 4;
        ui.GetComponentInChildren<UITitle>().OnClickReturn();
        Assert.Equal(InUIType.LOBBY, AllianceConfig.ThisUIData.InAllianceType);
        Assert.Equal(RankUIType.RANK, AllianceRankUI.UIType);
        Assert.Equal(0, AllianceRankInUI.NowAllianceID + AllianceSearchListUI.NowAllianceID);
        Assert.True(ui == null);
    }

    [Fact]
    public void RankListComesFromServerAndIsCached()
    {
        var ui = AllianceRankInUI.addObject(Boot()).GetComponent<AllianceRankInUI>();
        EngineLoop.Run();
        var data = AllianceConfig.ThisUIData.RankData;
        // Expected order: ability descending, ties broken by ascending id.
        var byAbility = Server.Alliances.OrderByDescending(a => a.Ability).ThenBy(a => a.Id).ToList();
        Assert.Equal(byAbility.Select(a => a.Id), data.AbilityLists.Select(r => r.Id));
        // The player's rank is the 1-based position of alliance 3 in that order.
        Assert.Equal(byAbility.FindIndex(a => a.Id == 3) + 1, data.AbilityRank);
        Assert.Equal(data.AbilityRank.ToString(), ui.SelfInfo.RankTxt.text);
        var first = Rows(ui.LayoutGroup)[0];
        Assert.Equal(new[] { "1", byAbility[0].Ability.ToString() }, new[] { first.RankTxt.text, first.ValueTxt.text });

        // back on the ability tab before the point reply comes (the server waits on the lock)
        lock (Server.Alliances)
        {
            ui.TabButtons[1].IsOn = true;
            ui.TabButtons[0].IsOn = true;
        }
        EngineLoop.Run();
        // After the held reply arrives, the ability list must still be in ability order.
        Assert.Equal(byAbility.Select(a => a.Id), data.AbilityLists.Select(r => r.Id));
        Assert.True(data.PointFlag);
        ui.TabButtons[1].IsOn = true;
        EngineLoop.Run();
        // The points tab's top row shows the highest Point on the server.
        Assert.Equal(Server.Alliances.Max(a => a.Point).ToString(), Rows(ui.LayoutGroup)[0].ValueTxt.text);

        // a player in no alliance: the cached ability list shows without asking, a new ask shows 152
        NetManager.Control.LoginSuccess("p9", "s");
        ui.TabButtons[0].IsOn = true;
        EngineLoop.Run();
        Assert.Null(Message());
        // The rank comes from the cached data, and no popup appears.
        Assert.Equal(data.AbilityRank.ToString(), ui.SelfInfo.RankTxt.text);
        data.PointFlag = true;
        ui.TabButtons[1].IsOn = true;
        EngineLoop.Run();
        Assert.Equal(League(152), Message());
    }

    [Fact]
    public void SearchListPagesSearchesAndFilters()
    {
        // Twenty extra alliances, ids 26 to 45, give the 45 rows the paging asserts expect: pages
        // of 20 give 20, then 40, then 45, and a pull past the end adds none.
        var extra = Enumerable.Range(26, 20).Select(i => new Alliance { Id = i, Name = "Extra " + i, Max = 30 }).ToList();
        lock (Server.Alliances) Server.Alliances.AddRange(extra);
        var ui = AllianceSearchListUI.addObject(Boot(), AllianceRowInfoUIType.SEARCH).GetComponent<AllianceSearchListUI>();
        EngineLoop.Run();
        Assert.Equal(20, ui.LayoutGroup.itemCount);
        Pull(ui.LayoutGroup, -40);
        Assert.Equal(20, ui.LayoutGroup.itemCount);
        Assert.Equal(0, ui.LayoutGroup.content.anchoredPosition.y);
        // a second pull while page 2 loads (the server waits on the lock) loads no page of its own
        lock (Server.Alliances)
        {
            Pull(ui.LayoutGroup, 40, false);
            Pull(ui.LayoutGroup, 40, false);
        }
        EngineLoop.Run();
        // Only one page was added for the two pulls: 40 rows, not 60.
        Assert.Equal(40, ui.LayoutGroup.itemCount);
        Pull(ui.LayoutGroup, 40);
        Assert.Equal(45, ui.LayoutGroup.itemCount);
        Pull(ui.LayoutGroup, 40);
        Assert.Equal(45, ui.LayoutGroup.itemCount);
        // RemoveAll with extra.Contains removes exactly the added instances and leaves the shared
        // list as the other tests expect.
        lock (Server.Alliances) Server.Alliances.RemoveAll(extra.Contains);

        // a new search drops the page still loading for the one before
        ui.InputObj.AllianceInpute.text = "guard";
        Click(ui, "SearchBtn");
        lock (Server.Alliances)
        {
            Pull(ui.LayoutGroup, 40, false);
            ui.InputObj.AllianceInpute.text = "iron";
            Click(ui, "SearchBtn", false);
        }
        EngineLoop.Run();
        // Only the iron results remain; the guard page that was pending when the new search
        // started was not appended.
        Assert.Equal(5, Rows(ui.LayoutGroup).Count(r => r.NameTxt.text.StartsWith("Iron")));
        Assert.Equal(5, ui.LayoutGroup.itemCount);
        foreach (var bad in new[] { "Damn", "a!b" })
        {
            // Each refused search shows message 151 and leaves the five rows in place.
            ui.InputObj.AllianceInpute.text = bad;
            Click(ui, "SearchBtn");
            Assert.Equal(League(151), Message());
            Assert.Equal(5, ui.LayoutGroup.itemCount);
        }

        var added = new Alliance { Id = 99, Name = "Iron Keep", Ability = 9000, Max = 30 };
        lock (Server.Alliances) Server.Alliances.Add(added);
        ui.InputObj.AllianceInpute.text = "iron";
        Click(ui, "SearchBtn");
        // Repeating the same search still gives five rows, although a sixth Iron alliance now
        // exists on the server.
        Assert.Equal(5, ui.LayoutGroup.itemCount);

        Click(ui, "ConditionBtn");
        var condition = ui.GetComponentInChildren<AllianceSearchCondition>();
        Assert.True(ui.ConditionArrowObj[1].activeSelf);
        // Three adds and one subtract set the minimum ability that the expected list filters as
        // 2000; the full toggle drops alliances whose Member has reached Max.
        Click(condition, "AddSub/AddBtn");
        Click(condition, "AddSub/AddBtn");
        Click(condition, "AddSub/AddBtn");
        Click(condition, "AddSub/SubBtn");
        condition.IsFullToggle.isOn = true;
        Click(ui, "SearchBtn");
        // Removed before the asserts so that a failing assert still leaves the server clean;
        // expected appends it again at the end, where it sat in the list.
        lock (Server.Alliances) Server.Alliances.Remove(added);
        // The search closes the condition panel and the arrow flips back to index 0.
        Assert.True(condition == null && ui.ConditionArrowObj[0].activeSelf);
        var expected = Server.Alliances.Concat(new[] { added }).Where(a => a.Name.StartsWith("Iron") && a.Ability >= 2000 && a.Member < a.Max);
        Assert.Equal(expected.Select(a => a.Name), Rows(ui.LayoutGroup).Select(r => r.NameTxt.text));

        ui.InputObj.AllianceInpute.text = "zzz";
        Click(ui, "SearchBtn");
        Assert.Equal(0, ui.LayoutGroup.itemCount);
        // With no match the hint is shown with text 270 in place of rows.
        Assert.True(ui.HintTxt.gameObject.activeSelf);
        Assert.Equal(League(270), ui.HintTxt.text);
    }

    [Fact]
    public void RecommendListsJoinableAlliancesAndOpensCreate()
    {
        var ui = AllianceRecommandUI.addObject(Boot()).GetComponent<AllianceRecommandUI>();
        EngineLoop.Run();
        // Recommended: alliances with free places, by Point descending, first 20.
        var expected = Server.Alliances.Where(a => a.Member < a.Max).OrderByDescending(a => a.Point).Take(20).Select(a => a.Name);
        var rows = Rows(ui.GetComponentInChildren<AllianceSearchListUI>().LayoutGroup);
        Assert.Equal(expected, rows.Select(r => r.NameTxt.text));
        // Recommended rows hide the rank text.
        Assert.False(rows[0].RankTxt.gameObject.activeSelf);
        Click(ui, "CreateBtn");
        Assert.NotNull(MainControl.NowCanvas.GetComponentInChildren<AllianceCreateUI>());
    }

    [Fact]
    public void ChatCellShowsEachMessageKind()
    {
        Boot();
        var messages = AllianceConfig.ThisUIData.ChatData.MessageLists;
        messages.Add(new AllianceMessageData(ChatMessageUIType.NEW_HINT, null));
        messages.Add(new AllianceMessageData(ChatMessageUIType.CHAT_MESSAGE, Json.Parse(new { name = "Ann", msg = "hi" })));
        messages.Add(new AllianceMessageData(ChatMessageUIType.MY_MESSAGE, Json.Parse(new { msg = "yo" })));
        messages.Add(new AllianceMessageData(ChatMessageUIType.ALLIANCE_MESSAGE, Json.Parse(new { msg = "Bob joined" })));
        messages.Add(new AllianceMessageData(ChatMessageUIType.BATTLE_MESSAGE, Json.Parse(new { attacker = "A", defender = "B", win = false })));
        // Parallel to the messages above: index i must build a child with component kinds[i].
        var kinds = new[] { typeof(AllianceChatNewHint), typeof(AllianceChatMg), typeof(AllianceChatMgSelf), typeof(AllianceChatNewMessage), typeof(AllianceChatBattleReport) };
        var cell = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Alliance/Prefab/Chat/AllianceScrollIndexCallback"));
        var pos = cell.GetComponent<AllianceScrollIndexCallback>().Pos.transform;
        for (int i = 0; i < kinds.Length; i++)
        {
            // Each index replaces the cell's content, leaving exactly one child under Pos.
            cell.SendMessage("ScrollCellIndex", i);
            Assert.Equal(1, pos.childCount);
            Assert.NotNull(pos.GetChild(0).GetComponent(kinds[i]));
        }
        var report = pos.GetComponentInChildren<AllianceChatBattleReport>();
        Assert.Equal("A VS B", report.VersusTxt.text);
        // win false shows the lose mark and hides the win mark.
        Assert.True(report.LoseObj.activeSelf && !report.WinObj.activeSelf);
        // Going back to index 1 rebuilds the chat message with its sender's name.
        cell.SendMessage("ScrollCellIndex", 1);
        Assert.Equal("Ann", pos.GetComponentInChildren<AllianceChatMg>().NameTxt.text);
    }

    [Fact]
    public void RequestReportsMissingUndecodableAndStatuslessReplies()
    {
        Boot();
        var request = new RID465Request(RankInType.POINT);
        // A fresh free port has no server listening, so the send gets no result.
        MainControl.Instance.ServerPath = "http://127.0.0.1:" + Server.FreePort() + "/";
        CoroutineV2.StartCoroutine(NetManager.Send(request));
        EngineLoop.Run();
        Assert.Equal(NetConnectErrorType.RESULT_IS_NULL, request.ErrorType);
        // SetResultData sets the error type directly: text that is not JSON gives a decode error,
        // and JSON without a status gives NO_STATUS.
        request.SetResultData(Json.Parse((object)"<html>"));
        Assert.Equal(NetConnectErrorType.RESULT_JSON_DECODE_ERROR, request.ErrorType);
        request.SetResultData(Json.Parse("{\"result\": []}"));
        Assert.Equal(NetConnectErrorType.NO_STATUS, request.ErrorType);
        Assert.False(request.IsResultCorrect());
    }
}
