/*
 * Boots the main prefab once and checks the guide book window, the step-by-step operate guides and
 * the context pages. Boot and Open let the engine loop run to completion, so coroutines and
 * destroys have finished before each assertion. The first test covers tab and page navigation and
 * how other canvases are set aside while the book is open, the second walks an operate panel's
 * talk lines and steps, and the third reads the texts each context page fills in.
 */
using Cyrevio.UI;
using GuideBook;
using GuideBook.ContextPage;
using UnityEngine;
using UnityEngine.UI;

public class GuideBookTests
{
    static GameObject Boot()
    {
        // The main prefab is instantiated only when no MainControl exists yet, so all tests in a
        // run share one canvas.
        if (MainControl.Instance == null)
        {
            Object.Instantiate(Resources.Load<GameObject>("Main"));
        }
        return MainControl.NowCanvas;
    }

    static GuideBookController Open(MainPageType main, SubPageType sub)
    {
        GuideBookController.Show(main, sub);
        EngineLoop.Run();
        // After the loop has run, the book is found by name under the canvas.
        return Boot().transform.Find("GuideBookController").GetComponent<GuideBookController>();
    }

    static void Click(Component root, string path)
    {
        root.transform.Find(path).GetComponent<Button>().onClick.Invoke();
        EngineLoop.Run();
    }

    /// <summary>
    /// Joins the texts of the named children with '|', so several labels can be compared in one
    /// assertion.
    /// </summary>
    static string Texts(GameObject root, string path, params string[] names)
    {
        var obj = root.transform.Find(path);
        return string.Join("|", System.Array.ConvertAll(names, n => obj.Find(n).GetComponent<Text>().text));
    }

    [Fact]
    public void GuideBookShowsTabsPagesAndHidesTheCanvasUntilClosed()
    {
        var canvas = Boot();
        var other = new GameObject("Other");
        other.transform.SetParent(canvas.transform);
        var otherCanvas = other.AddComponent<Canvas>();
        var book = Open(MainPageType.NONE, SubPageType.None);
        // While the book is open, the other canvas child is moved out from under the main canvas
        // and its Canvas is disabled.
        Assert.True(other.transform.parent != canvas.transform && !otherCanvas.enabled);
        // With MainPageType.NONE the second main tab opens, with eight sub tabs, the first one
        // selected and its page 1 of 3 shown.
        Assert.True(book.MainPageTabBtn[1].IsOn && !book.MainPageTabBtn[0].IsOn);
        var cells = book.SubTabBtnScrollRect.content;
        Assert.Equal(8, cells.childCount);
        Assert.Equal("Edit team", cells.GetChild(0).GetComponent<SubTabBtn>().TxName.text);
        Assert.True(cells.GetChild(0).GetComponent<TabButton>().IsOn && !cells.GetChild(1).GetComponent<TabButton>().IsOn);
        Assert.Equal("1/3", book.PageSelector.PageTxt.text);
        Assert.Equal("guide_4_1", book.ImgPage.texture.name);
        Assert.True(book.ObjOperator.activeSelf);

        Click(book, "PageSelector/NextBtn");
        Assert.Equal("guide_4_2", book.ImgPage.texture.name);
        // Switching sub tab starts at that tab's first page, and this tab has one page and no
        // operator object.
        cells.GetChild(1).GetComponent<TabButton>().OnPointerClick(null);
        Assert.Equal("guide_5_1", book.ImgPage.texture.name);
        Assert.Equal("1/1", book.PageSelector.PageTxt.text);
        Assert.False(book.ObjOperator.activeSelf);
        book.MainPageTabBtn[3].OnPointerClick(null);
        EngineLoop.Run();
        Assert.Equal(3, cells.childCount);
        Assert.Equal("guide_16_1", book.ImgPage.texture.name);

        Click(book, "CloseBtn");
        // Closing destroys the book, so the Unity null check holds, and the other canvas is put
        // back and enabled again.
        Assert.True(book == null && other.transform.parent == canvas.transform && otherCanvas.enabled);
        Object.Destroy(other);

        // a sub page outside the main tab leaves the list and the page empty
        book = Open(MainPageType.CITY, SubPageType.EditTeam);
        Assert.True(book.MainPageTabBtn[2].IsOn);
        Assert.Equal(0, book.SubTabBtnScrollRect.content.childCount);
        Assert.Null(book.ImgPage.texture);
        book.OnClose();
    }

    [Fact]
    public void OperateGuidesPlayTheirStepsWithTalksAndCloseAfterTheLast()
    {
        var canvas = Boot();
        // Of the three requests only one panel exists afterwards, and EditTeam is then in the
        // user's guide record.
        GuideOperatePanel.CheckCreateOperate(canvas, SubPageType.Enhance);
        GuideOperatePanel.CheckCreateOperate(canvas, SubPageType.EditTeam);
        EngineLoop.Run();
        GuideOperatePanel.CheckCreateOperate(canvas, SubPageType.EditTeam);
        EngineLoop.Run();
        var panel = canvas.GetComponentInChildren<GuideOperatePanel>();
        Assert.Single(canvas.GetComponentsInChildren<GuideOperatePanel>());
        Assert.True(Common.Data.PBDatas.UserData.IsInGuideRecord(SubPageType.EditTeam));
        var steps = panel.OperateContent.transform.GetChild(0);
        var msg = panel.GetComponentInChildren<GuideMessage>();
        var next = msg.GetComponent<Button>().onClick;
        Assert.True(steps.Find("step1").gameObject.activeSelf && !steps.Find("step2").gameObject.activeSelf);
        Assert.True(panel.BG.activeSelf && !panel.DontTouchMask.activeSelf);
        Assert.Equal("Tap a hero to pick him.", msg.TxTalk.text);
        // Each tap advances the talk, and when step 1's lines run out step 2 shows, the background
        // hides and the talk stays empty until the next tap.
        next.Invoke();
        Assert.Equal("Drag him to a slot.", msg.TxTalk.text);
        next.Invoke();
        Assert.True(steps.Find("step2").gameObject.activeSelf && !steps.Find("step1").gameObject.activeSelf);
        Assert.False(panel.BG.activeSelf);
        Assert.Equal("", msg.TxTalk.text);
        next.Invoke();
        Assert.Equal("Save the team.", msg.TxTalk.text);
        next.Invoke();
        // Tapping past the last line destroys the panel.
        Assert.True(panel == null);

        var start = Time.time;
        // The level-unlock guide runs as a coroutine, and after two frames its mask blocks touches
        // and the icon uses the glow shader.
        CoroutineV2.Single(GuideOperatePanel.CreateLevelUnlock(canvas, 1)).Start();
        EngineLoop.Frame();
        EngineLoop.Frame();
        panel = canvas.GetComponentInChildren<GuideOperatePanel>();
        msg = panel.GetComponentInChildren<GuideMessage>();
        Assert.True(panel.DontTouchMask.activeSelf);
        Assert.Equal("Welcome, commander.", msg.TxTalk.text);
        Assert.Equal("UnlockGlow", panel.OperateContent.transform.GetChild(0).Find("step1/Icon").GetComponent<Image>().material.shader.name);
        EngineLoop.Run();
        // The mask is lifted only once at least 4 seconds of game time have passed.
        Assert.True(Time.time - start >= 4 && !panel.DontTouchMask.activeSelf);
        msg.OnClickNext();
        msg.OnClickNext();
        Assert.Equal("Win three fights there.", msg.TxTalk.text);
        msg.OnClickNext();
        Assert.True(panel == null);
    }

    [Fact]
    public void ContextPagesFillTheirTextsForEachPage()
    {
        var pages = Object.Instantiate(Resources.Load<GameObject>("GuideBook/Prefab/GBContextPages"));
        var area = pages.GetComponentInChildren<GBContextPageArea>();
        // Page 2 of the area page shows the second area object with its own title, subtitle and
        // text.
        area.ChangePage(2);
        Assert.True(area.ObjArea[1].activeSelf && !area.ObjArea[0].activeSelf);
        Assert.Equal("Area title 2|Area subtitle 2|Area text 2", area.TxTitle.text + "|" + area.TxSubTitle.text + "|" + area.TxContext.text);

        var jigsaw = pages.GetComponentInChildren<GBContextPageJigsawType>();
        jigsaw.ChangePage(1);
        Assert.Equal("Jigsaw|Jigsaw tip 5|Jigsaw tip 6", jigsaw.TxTitle.text + "|" + jigsaw.TxSubTitle[2].text + "|" + jigsaw.TxContext[2].text);
        jigsaw.ChangePage(2);
        // Page 2 of the jigsaw page fills the first subtitle and leaves the second subtitle and
        // third text blank.
        Assert.Equal("Jigsaw tip 7||", jigsaw.TxSubTitle[0].text + "|" + jigsaw.TxSubTitle[1].text + "|" + jigsaw.TxContext[2].text);
        jigsaw.ChangePage(3);
        Assert.Equal("Jigsaw pieces|Jigsaw tip 9|Jigsaw tip 14", jigsaw.TxTitle.text + "|" + jigsaw.TxSubTitle[0].text + "|" + jigsaw.TxContext[2].text);
        jigsaw.ChangePage(4);
        Assert.Equal("Jigsaw rewards|Jigsaw tip 18|", jigsaw.TxTitle.text + "|" + jigsaw.TxContext[1].text + "|" + jigsaw.TxSubTitle[2].text);
        Assert.True(jigsaw.Pages[3].activeSelf && !jigsaw.Pages[2].activeSelf);

        var materials = pages.GetComponentInChildren<GBContextPageEvolution02>().MaterialObjs;
        // Each material shows its count as a fraction, and the third slot has no item and an empty
        // count.
        Assert.Equal("3/3", materials[0].TxCount.text);
        Assert.Equal("2/2", materials[1].TxCount.text);
        Assert.Equal(1, materials[1].IconContainer.transform.childCount);
        Assert.True(materials[2].Item == null && materials[2].TxCount.text == "");

        Assert.Equal("Power Stone|3", Texts(pages, "CountItem/BigCard(Clone)", "Name", "Count"));
        Assert.Equal("500", Texts(pages, "GoldItem/Icon(Clone)", "Count"));
        Assert.Equal("Lv.30", Texts(pages, "PlayerCard/PlayerSmallCardV2(Clone)", "Level"));
        var edit = pages.GetComponentInChildren<Assets.Edit.Scripts.EditHeroCard>();
        // The edit card is built from player card 101 and army config 3 and holds a single card.
        Assert.True(edit.Player.CardId == 101 && edit.Army.ConfigId == 3 && edit.CardContainer.transform.childCount == 1);
        Object.Destroy(pages);
    }
}
