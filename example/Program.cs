// The host's (Unity's) part: loads the root canvas (it carries MainControl), runs the frames,
// opens each screen through its own opener, taps like a user and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Timeline;
using Common.Data.PBDatas;
using Cyrevio.UI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sections run in a fixed order on one canvas and depend on earlier state. The roster slot is
/// checked again while and after the guide book is open, and the server serves both alliance
/// screens and the limited activity panel before it is disposed.
/// </summary>
static class Program
{
    static void Main()
    {
        // Every later section reads MainControl.NowCanvas, so the root prefab has to be in the
        // scene before any screen opens.
        UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Main"));
        EngineLoop.Run();
        Console.WriteLine("MainControl: " + (MainControl.Instance != null) + ", canvas: " + MainControl.NowCanvas.name);

        // login clause panel
        var clause = new UIRequest_LoginClausePanel("Terms of use", "Be fair to other players.");
        // The outcome is read back from the request object, not the panel, after OkBtn is clicked.
        var panel = UIPanel.Show(clause);
        Print(panel.gameObject);
        Click(panel.gameObject, "OkBtn");
        Console.WriteLine("agreed: " + clause.IsAgree + ", closed: " + clause.IsClosed);

        // sort panel
        var sort = new SortData(SelectSort.LEVEL);
        // The callback captures sort, so it prints the type, attribute and sep values as they
        // stand at whatever time the panel invokes it.
        var classify = PlayerClassifyUI.Show(sort, () => Console.WriteLine("sorted by " + sort.Type
            + ", attribute " + string.Join(",", sort.Attribute) + ", sep " + string.Join(",", sort.Sep)));
        Print(classify);
        // Tap goes through TabButton.OnPointerClick, so these paths must name objects with a
        // TabButton; the prints before and after show which tab is marked [on].
        Tap(classify, "MainSort/Atk");
        Tap(classify, "Camp/Water");
        Print(classify);
        Click(classify, "OkBtn");

        // battle step start, in a battle of two steps
        var battle = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Battle/BattleController"));
        // The object is not kept, because the constructor sets BattleDataV2.Instance, which each
        // state reads through BData. The arguments are seed 1, a user Hp pool of 100 and the
        // Battle2 battle row 2.
        new Battle.BattleDataV2(1, 100, 2);
        var stepStart = new Battle.BDState_StepStart();
        for (int i = 0; i < 2; i++)
        {
            // UpdateData runs before UpdateView on each pass, because per BDBaseState the data
            // step makes the change and chooses the next state that the view then plays.
            stepStart.UpdateData();
            // The view coroutine is started on the instantiated controller, and Print runs frames
            // first, so the printed view shows what the coroutine has played by then.
            battle.GetComponent<Battle.BattleControllerV2>().StartCoroutine(stepStart.UpdateView());
            Print(battle);
            // NextStateParam is read only after UpdateData, which chooses it.
            Console.WriteLine("next state: " + stepStart.NextStateParam().StateType);
        }

        // roster slot for a player of the roster handed over
        PBDatas.PlayerData.SetData(Engine.Json.Parse("{'players':[{'pid':'p1','cid':1001,'born':2,'level':12,'break':1}],"
            + "'team':['p1'],'defance_team':['p1']}"));
        // The callback reads index 0 of what it is handed as the pid and index 2 as the cid.
        var slot = BoxSmallCard.addObject(MainControl.NowCanvas, "p1", r => Console.WriteLine("slot tapped: pid " + r[0] + ", cid " + r[2]));
        Print(slot);
        Console.WriteLine("  attack and defence team icon: " + slot.transform.Find("Team/Both").gameObject.activeSelf);
        // The button's name is taken at run time from the first Button under the slot and joined
        // under smallCard/, because Click needs a path relative to the slot.
        Click(slot, "smallCard/" + slot.GetComponentInChildren<Button>().name);

        // alliance screens, against the game-server stand-in on a free port of 127.0.0.1
        var server = new GameServer.Server(GameServer.Server.FreePort(), Assets.Alliance.Scripts.AllianceConfig.SINGLE_LIST_NUMS).Start();
        // ServerPath and the login are set before the first alliance screen is added.
        MainControl.Instance.ServerPath = server.Url;
        Engine.Net.NetManager.Control.LoginSuccess("p1", "session");
        var rank = AllianceRankUI.addObject(MainControl.NowCanvas);
        PrintRows(rank);
        // OnPointerClick is called with null because no pointer event exists here; TabButtons[1]
        // is the screen's second tab.
        rank.GetComponentInChildren<AllianceRankInUI>().TabButtons[1].OnPointerClick(null);
        PrintRows(rank);
        Click(rank, "SearchBtn");
        var search = rank.GetComponentInChildren<AllianceSearchListUI>();
        // Setting the InputField's text raises its onValueChanged before SearchBtn is clicked.
        search.InputObj.AllianceInpute.text = "iron";
        Click(search.gameObject, "SearchBtn");
        PrintRows(rank);
        // Ids 26 to 30 are added to the server after the rank screens have printed; each has
        // ability 1000, a point equal to its id and 10 of 30 members.
        for (int i = 26; i <= 30; i++)
        {
            server.Alliances.Add(new GameServer.Alliance { Id = i, Name = "Ember Guard " + i, Ability = 1000, Point = i, Member = 10, Max = 30 });
        }
        var recommend = AllianceRecommandUI.addObject(MainControl.NowCanvas);
        PrintRows(recommend);
        Console.WriteLine("> pull the list past its end");
        var list = recommend.GetComponentInChildren<ScrollRectV2_Resource>();
        // The content is moved to y 40, and OnEndDrag is then sent with an empty PointerEventData,
        // so the list sees a drag ending past its end; the rows printed after it show the count
        // that follows.
        list.content.anchoredPosition = new Vector2(0, 40);
        list.OnEndDrag(new UnityEngine.EventSystems.PointerEventData());
        PrintRows(recommend);
        Click(recommend, "CreateBtn");
        // The create screen is searched for anywhere under the canvas rather than under the
        // recommend screen.
        Print(MainControl.NowCanvas.GetComponentInChildren<AllianceCreateUI>().gameObject);

        // guide book over the canvas: turn a page, switch tabs, play the operate guide, close
        GuideBook.GuideBookController.Show(GuideBook.MainPageType.EDIT_TEAM, GuideBook.SubPageType.None);
        EngineLoop.Run();
        // After a run of frames, the book is looked up by the object name GuideBookController
        // directly under the canvas.
        var book = MainControl.NowCanvas.transform.Find("GuideBookController").GetComponent<GuideBook.GuideBookController>();
        Print(book.gameObject);
        Click(book.gameObject, "PageSelector/NextBtn");
        // The slot's parent is compared with the canvas to report whether the open book has moved
        // the roster slot away; the closing print checks whether it is back.
        Console.WriteLine("  page " + book.PageSelector.PageTxt.text + ": " + book.ImgPage.texture.name + ", roster slot hidden: " + (slot.transform.parent != MainControl.NowCanvas.transform));
        Tap(book.gameObject, "Tabs/TabBtn4");
        Print(book.gameObject);
        Tap(book.gameObject, "Tabs/TabBtn2");
        Click(book.gameObject, "OperateBtn");
        // msg is fetched once, and the loop tests Unity's implicit bool on that same object. Lines
        // print and its button is clicked until that GuideMessage is destroyed, and frames run
        // after each click.
        for (var msg = MainControl.NowCanvas.GetComponentInChildren<GuideMessage>(); msg; EngineLoop.Run())
        {
            Console.WriteLine("  guide: " + msg.TxTalk.text);
            msg.GetComponent<Button>().onClick.Invoke();
        }
        Click(book.gameObject, "CloseBtn");
        // book == null uses Unity's overloaded equality, which is true once the object is
        // destroyed, so it reports whether CloseBtn removed the book.
        Console.WriteLine("guide book closed: " + (book == null) + ", roster slot back: " + (slot.transform.parent == MainControl.NowCanvas.transform));

        // limited activity panel: an area with two activities, then one with none
        LimitedActivityData.SetData(Engine.Json.Parse("[{Setting:{Area:1,Name:'Spring Festival'},SortScore:2},"
            + "{Setting:{Area:1,Name:'Dragon Hunt'},SortScore:8},{Setting:{Area:2,Name:'Sea Raid'},SortScore:5}]"));
        // Area 1 has two activities (SortScore 2 and 8), and area 3 has none, so the second pass
        // prints the panel for an empty area; area 2's activity is in neither.
        foreach (int area in new[] { 1, 3 })
        {
            LimitedActivityPanel.addObject(area);
            EngineLoop.Run();
            // The panel is taken as the canvas's last child after frames run, so this depends on
            // the newly added object being placed last.
            Print(MainControl.NowCanvas.transform.GetChild(MainControl.NowCanvas.transform.childCount - 1).gameObject);
        }
        server.Dispose();

        // timeline book: entries of several types, turned page by page, then one story played to its end
        var timeline = MainControl.NowCanvas.ExAddChild(Resources.Load<GameObject>("Timeline/TimelineBook")).GetComponent<TimelineBook>();
        // Only DISCOVER is given a season (EDEN); the rest get the default PASSED, which has no
        // icon. Each Data string is parsed as a Json array whose positions mean different things
        // per Type.
        var events = new List<TimelineEventItemInfo>
        {
            TimelineEvent(TimelineEventType.DISCOVER, "[2]", ActivityCalendarV2.Season.EDEN), TimelineEvent(TimelineEventType.MEET, "[101, 1]"),
            TimelineEvent(TimelineEventType.CROSS, "[0, 1, 3]"), TimelineEvent(TimelineEventType.AWAKE, "[101, 3]"),
            TimelineEvent(TimelineEventType.FINISH, "[1]"), TimelineEvent(TimelineEventType.CENTURY, "[1]"),
        };
        for (int i = 0; i < events.Count; i++)
        {
            Console.WriteLine("> page " + (i + 1) + " of " + events.Count);
            // The full list goes in with index i, so the prev and next printouts show the arrows'
            // state for the first page, the last page and the pages between.
            timeline.SetData(i, events);
            Print(timeline.gameObject);
            Console.WriteLine("  prev: " + timeline.ObjPrev.activeSelf + ", next: " + timeline.ObjNext.activeSelf);
        }
        // The book goes back to page 1 before the story button, so the story played belongs to the
        // first entry.
        timeline.SetData(0, events);
        Console.WriteLine("> click Right/Story/BtnStory");
        timeline.transform.Find("Right/Story/BtnStory").GetComponent<Button>().onClick.Invoke();
        // The loop ends when EngineLoop.Run(30) returns true. Until then, a StoryDialogue is
        // looked up on the canvas each pass, printed and clicked.
        while (!EngineLoop.Run(30))
        {
            var dialogue = MainControl.NowCanvas.GetComponentInChildren<StoryDialogue>();
            Print(dialogue.gameObject);
            Console.WriteLine("> click dialogue");
            dialogue.GetComponent<Button>().onClick.Invoke();
        }
        Console.WriteLine("story over, dialogue open: " + (MainControl.NowCanvas.GetComponentInChildren<StoryDialogue>() != null));
    }

    /// <summary>
    /// Name is "Event " plus the type's enum name, for example "Event MEET"; season defaults to
    /// PASSED.
    /// </summary>
    static TimelineEventItemInfo TimelineEvent(TimelineEventType type, string data, ActivityCalendarV2.Season season = ActivityCalendarV2.Season.PASSED)
    {
        return new TimelineEventItemInfo { Name = "Event " + type, Type = type, Data = Engine.Json.Parse(data), Season = season };
    }

    /// <summary>Prints the first alliance rows of a screen (rank, name, members, ability or point) and its own row.</summary>
    static void PrintRows(GameObject screen)
    {
        EngineLoop.Run();
        // Rows are counted only under the list's content, so the count holds list rows, and the
        // own row is added separately below.
        var rows = screen.GetComponentInChildren<ScrollRectV2_Resource>().content.GetComponentsInChildren<AllianceListRow>();
        Console.WriteLine("[" + screen.name + "] " + rows.Length + " rows");
        var self = screen.GetComponentInChildren<AllianceRankInUI>();
        // The first five rows are printed, then SelfInfo when the screen has an AllianceRankInUI;
        // screens without one print only list rows.
        foreach (var row in rows.Take(5).Concat(self == null ? new AllianceListRow[0] : new[] { self.SelfInfo }))
        {
            // A hidden RankTxt means a rank of 0 (SetInfo hides it then), so no rank prefix is
            // printed. ValueTxt holds the point on the POINT list and the ability on the others.
            Console.WriteLine("  " + (row.RankTxt.gameObject.activeSelf ? row.RankTxt.text + ". " : "")
                + row.NameTxt.text + " " + row.MemberTxt.text + " " + row.ValueTxt.text + (self != null && row == self.SelfInfo ? " (own)" : ""));
        }
    }

    static void Click(GameObject screen, string path)
    {
        Console.WriteLine("> click " + path);
        // The path is relative to screen, and the Button's onClick is invoked directly, with no
        // pointer event.
        screen.transform.Find(path).GetComponent<Button>().onClick.Invoke();
        // Frames run after each click so that the next print sees the result.
        EngineLoop.Run();
    }

    static void Tap(GameObject screen, string path)
    {
        Console.WriteLine("> tap " + path);
        screen.transform.Find(path).GetComponent<TabButton>().OnPointerClick(null);
        EngineLoop.Run();
    }

    /// <summary>Prints the texts and the tabs ([on]) of the active objects of a screen.</summary>
    static void Print(GameObject screen)
    {
        // Frames run first so the printout reflects changes made since the last action.
        EngineLoop.Run();
        Console.WriteLine("[" + screen.name + "]");
        Print(screen.transform, "");
    }

    /// <summary>
    /// The walk is depth first over active children only; skipping an inactive child also skips its
    /// whole subtree, and path gathers names joined by "/".
    /// </summary>
    static void Print(Transform parent, string path)
    {
        var tabs = new List<string>();
        foreach (Transform child in parent)
        {
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            var tab = child.GetComponent<TabButton>();
            var text = child.GetComponent<Text>();
            var picture = child.GetComponent<RawImage>();
            if (tab != null)
            {
                // The tabs of one parent are gathered and printed on one line after its children,
                // with the one that IsOn in brackets.
                tabs.Add(tab.IsOn ? "[" + child.name + "]" : child.name);
            }
            if (text != null)
            {
                Console.WriteLine("  " + path + child.name + ": " + text.text);
            }
            // Only RawImage pictures with a texture are printed, by the texture's name.
            if (picture != null && picture.texture != null)
            {
                Console.WriteLine("  " + path + child.name + ": picture " + picture.texture.name);
            }
            Print(child, path + child.name + "/");
        }
        if (tabs.Count > 0)
        {
            Console.WriteLine("  " + path + " " + string.Join(" ", tabs));
        }
    }
}
