// The host's (Unity's) part: loads the root canvas (it carries MainControl), runs the frames,
// opens each screen through its own opener, taps like a user and prints what the screen shows.
using System;
using System.Collections.Generic;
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
