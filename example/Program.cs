// The host's (Unity's) part: loads the root canvas (it carries MainControl), runs the frames,
// opens each screen through its own opener, taps like a user and prints what the screen shows.
using System;
using System.Collections.Generic;
using Assets.Timeline;
using Common.Data.PBDatas;
using Cyrevio.UI;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Main"));
        EngineLoop.Run();
        Console.WriteLine("MainControl: " + (MainControl.Instance != null) + ", canvas: " + MainControl.NowCanvas.name);

        // J19 login clause panel
        var clause = new UIRequest_LoginClausePanel("Terms of use", "Be fair to other players.");
        var panel = UIPanel.Show(clause);
        Print(panel.gameObject);
        Click(panel.gameObject, "OkBtn");
        Console.WriteLine("agreed: " + clause.IsAgree + ", closed: " + clause.IsClosed);

        // J20 sort panel
        var sort = new SortData(SelectSort.LEVEL);
        var classify = PlayerClassifyUI.Show(sort, () => Console.WriteLine("sorted by " + sort.Type
            + ", attribute " + string.Join(",", sort.Attribute) + ", sep " + string.Join(",", sort.Sep)));
        Print(classify);
        Tap(classify, "MainSort/Atk");
        Tap(classify, "Camp/Water");
        Print(classify);
        Click(classify, "OkBtn");

        // J17 battle step start, in a battle of two steps
        var battle = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Battle/BattleController"));
        new Battle.BattleDataV2(1, 100, 2);
        var stepStart = new Battle.BDState_StepStart();
        for (int i = 0; i < 2; i++)
        {
            stepStart.UpdateData();
            battle.GetComponent<Battle.BattleControllerV2>().StartCoroutine(stepStart.UpdateView());
            Print(battle);
            Console.WriteLine("next state: " + stepStart.NextStateParam().StateType);
        }

        // J26 roster slot for a player of the roster handed over
        PBDatas.PlayerData.SetData(Engine.Json.Parse("{'players':[{'pid':'p1','cid':1001,'born':2,'level':12,'break':1}],"
            + "'team':['p1'],'defance_team':['p1']}"));
        var slot = BoxSmallCard.addObject(MainControl.NowCanvas, "p1", r => Console.WriteLine("slot tapped: pid " + r[0] + ", cid " + r[2]));
        Print(slot);
        Console.WriteLine("  attack and defence team icon: " + slot.transform.Find("Team/Both").gameObject.activeSelf);
        Click(slot, "smallCard/" + slot.GetComponentInChildren<Button>().name);
        // J30-J31 timeline book: entries of several types, turned page by page, then one story played to its end
        var book = MainControl.NowCanvas.ExAddChild(Resources.Load<GameObject>("Timeline/TimelineBook")).GetComponent<TimelineBook>();
        var events = new List<TimelineEventItemInfo>
        {
            TimelineEvent(TimelineEventType.DISCOVER, "[2]", ActivityCalendarV2.Season.EDEN), TimelineEvent(TimelineEventType.MEET, "[101, 1]"),
            TimelineEvent(TimelineEventType.CROSS, "[0, 1, 3]"), TimelineEvent(TimelineEventType.AWAKE, "[101, 3]"),
            TimelineEvent(TimelineEventType.FINISH, "[1]"),
        };
        for (int i = 0; i < events.Count; i++)
        {
            Console.WriteLine("> page " + (i + 1) + " of " + events.Count);
            book.SetData(i, events);
            Print(book.gameObject);
            Console.WriteLine("  prev: " + book.ObjPrev.activeSelf + ", next: " + book.ObjNext.activeSelf);
        }
        book.SetData(0, events);
        Console.WriteLine("> click Right/Story/BtnStory");
        book.transform.Find("Right/Story/BtnStory").GetComponent<Button>().onClick.Invoke();
        while (!EngineLoop.Run(30))
        {
            var dialogue = MainControl.NowCanvas.GetComponentInChildren<StoryDialogue>();
            Print(dialogue.gameObject);
            Console.WriteLine("> click dialogue");
            dialogue.GetComponent<Button>().onClick.Invoke();
        }
        Console.WriteLine("story over, dialogue open: " + (MainControl.NowCanvas.GetComponentInChildren<StoryDialogue>() != null));
    }

    static TimelineEventItemInfo TimelineEvent(TimelineEventType type, string data, ActivityCalendarV2.Season season = ActivityCalendarV2.Season.PASSED)
    {
        return new TimelineEventItemInfo { Name = "Event " + type, Type = type, Data = Engine.Json.Parse(data), Season = season };
    }

    static void Click(GameObject screen, string path)
    {
        Console.WriteLine("> click " + path);
        screen.transform.Find(path).GetComponent<Button>().onClick.Invoke();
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
        EngineLoop.Run();
        Console.WriteLine("[" + screen.name + "]");
        Print(screen.transform, "");
    }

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
            if (tab != null)
            {
                tabs.Add(tab.IsOn ? "[" + child.name + "]" : child.name);
            }
            if (text != null)
            {
                Console.WriteLine("  " + path + child.name + ": " + text.text);
            }
            Print(child, path + child.name + "/");
        }
        if (tabs.Count > 0)
        {
            Console.WriteLine("  " + path + " " + string.Join(" ", tabs));
        }
    }
}
