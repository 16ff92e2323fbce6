/*
 * Drives the timeline book: each event type opens one right-hand page, prev and next follow the
 * position in the list, and stories play with their lines and music captured. The constructor runs
 * before every test: it adds a fresh book to the Main canvas and clears UserData so no story
 * counts as seen. Show puts one event at index 0 and returns that page's component. PlayStory
 * clicks through the dialogue while capturing Console output, where the audio calls are expected
 * to be logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.Timeline;
using Common.Data.PBDatas;
using Common.Players;
using UnityEngine;
using UnityEngine.UI;
using Season = ActivityCalendarV2.Season;

public class TimelineTests
{
    /// <summary>
    /// Built fresh in the constructor, and shared by every helper within one test.
    /// </summary>
    readonly TimelineBook _book;

    public TimelineTests()
    {
        if (MainControl.Instance == null)
        {
            UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Main"));
        }
        _book = MainControl.NowCanvas.ExAddChild(Resources.Load<GameObject>("Timeline/TimelineBook")).GetComponent<TimelineBook>();
        UserData.SetData(Json.Parse("{}"));
    }

    /// <summary>
    /// Events default to the PASSED season and take the enum text as name, so only type, data and
    /// season tell items apart.
    /// </summary>
    static TimelineEventItemInfo Info(TimelineEventType type, string data, Season season = Season.PASSED)
    {
        return new TimelineEventItemInfo { Name = type.ToString(), Type = type, Data = Json.Parse(data), Season = season };
    }

    T Show<T>(TimelineBookRightPage page, TimelineEventType type, string data) where T : Component
    {
        // The loop must run after SetData so the page is built before its component is read.
        _book.SetData(0, new List<TimelineEventItemInfo> { Info(type, data) });
        EngineLoop.Run();
        // The page enum's integer value indexes ObjRight.
        return _book.ObjRight[(int)page].GetComponent<T>();
    }

    /// <summary>Plays the book's story, clicking through each line; the lines shown and the music played.</summary>
    List<string> PlayStory(out string music)
    {
        var lines = new List<string>();
        var console = Console.Out;
        var audio = new StringWriter();
        Console.SetOut(audio);
        _book.OnClickPlayStory();
        // The loop goes on while Run(30) returns false. Each pass records the current line and
        // clicks the dialogue to advance, and a cap of ten lines keeps a story that never ends
        // from hanging the test.
        while (!EngineLoop.Run(30) && lines.Count < 10)
        {
            var dialogue = MainControl.NowCanvas.GetComponentInChildren<StoryDialogue>();
            lines.Add(dialogue.TxMsg.text);
            dialogue.GetComponent<Button>().onClick.Invoke();
        }
        // The console is restored before the captured text is read, and the PBAudio.Play line in
        // it gives the music.
        Console.SetOut(console);
        music = audio.ToString().Trim();
        return lines;
    }

    [Fact]
    public void BookShowsThePageOfEachEventAndPlaysItsStory()
    {
        var list = new List<TimelineEventItemInfo>
        {
            Info(TimelineEventType.DISCOVER, "[2]", Season.EDEN), Info(TimelineEventType.FINISH, "[1]"),
            Info(TimelineEventType.NOTICE, "[1]"), Info(TimelineEventType.MEET, "[101, 0]"),
            Info(TimelineEventType.CROSS, "[0, 1, 3]"), Info(TimelineEventType.BREAK, "[1]"),
            Info(TimelineEventType.AWAKE, "[101, 3]"), Info(TimelineEventType.CENTURY, "[1]"),
        };
        // Expected active page for each event in list order: DISCOVER 0, FINISH 1, NOTICE 3, MEET
        // 0, CROSS 2, BREAK 0, AWAKE 4, CENTURY 5. Exactly one of the six pages is active each
        // time.
        var pages = new[] { 0, 1, 3, 0, 2, 0, 4, 5 };
        for (int i = 0; i < list.Count; i++)
        {
            _book.SetData(i, list);
            Assert.Equal(new[] { pages[i] }, Enumerable.Range(0, 6).Where(p => _book.ObjRight[p].gameObject.activeSelf));
            // Prev shows after the first event and Next before the last. The MEET event at 3 shows
            // the hero name and small card instead of the plain name, and only the EDEN event at 0
            // shows a season image.
            Assert.Equal(i > 0, _book.ObjPrev.activeSelf);
            Assert.Equal(i < list.Count - 1, _book.ObjNext.activeSelf);
            Assert.Equal(i == 3, _book.ObjSmallCard.activeSelf && _book.TxHeroName.gameObject.activeSelf);
            Assert.Equal(i != 3, _book.TxName.gameObject.activeSelf);
            Assert.Equal(i == 0, _book.ImgSeason.gameObject.activeSelf);
        }
        _book.SetData(0, list);
        Assert.Equal("New EDEN", _book.TxSeason.text);
        Assert.Equal("Season2", _book.ImgSeason.sprite.name);

        _book.SetData(3, list);
        Assert.Equal("Aria", _book.TxHeroName.text);
        Assert.Single(_book.ObjSmallCard.GetComponentsInChildren<PlayerSmallCardV2>(true));

        string music;
        // The DISCOVER and BREAK stories both play with no seen stories, and both use the same
        // city music.
        _book.SetData(0, list);
        Assert.Equal(new[] { "Smoke over the fort.", "Then we march." }, PlayStory(out music));
        Assert.Equal("PBAudio.Play BG_City", music);
        _book.SetData(5, list);
        Assert.Equal(new[] { "Foes at the gate.", "Hold the line!", "The gate held." }, PlayStory(out music));
        Assert.Equal("PBAudio.Play BG_City", music);

        // a hero's stories play only once seen: battle 9001's end story and battle 9002's start story
        UserData.SetData(Json.Parse("{'STORY': [7022, 7031]}"));
        _book.SetData(3, list);
        Assert.Equal(new[] { "Aria joins you.", "A calm day." }, PlayStory(out music));
        Assert.Equal("PBAudio.Play BG_City", music);
    }

    [Fact]
    public void RightPagesFillFromTheirEvent()
    {
        var awake = Show<TimelineBookRightAwake>(TimelineBookRightPage.AWAKE, TimelineEventType.AWAKE, "[101, 3]");
        Assert.Equal("101", awake.Hero.texture.name);
        // With 3 in the AWAKE data, the first three of five icons show Stone2 and the rest the
        // background. Refilling the same page with 102 and 4 hides the last two icons and gives
        // the third Stone3.
        Assert.Equal(new[] { "Stone2", "Stone2", "Stone2", "StoneBg", "StoneBg" }, awake.ImgBreakIcon.Select(i => i.sprite.name));
        Show<TimelineBookRightAwake>(TimelineBookRightPage.AWAKE, TimelineEventType.AWAKE, "[102, 4]");
        Assert.Equal(new[] { true, true, true, false, false }, awake.ImgBreakIcon.Select(i => i.gameObject.activeSelf));
        Assert.Equal("Stone3", awake.ImgBreakIcon[2].sprite.name);

        var cross = Show<TimelineBookRightCross>(TimelineBookRightPage.CROSS, TimelineEventType.CROSS, "[0, 1, 3]");
        // The CROSS data gives the ladder title and a rank; a rank of 0 reads No rank.
        Assert.Equal("Bronze Ladder Rank 3", cross.CrossTitle.text + " " + cross.CrossNo.text);
        Show<TimelineBookRightCross>(TimelineBookRightPage.CROSS, TimelineEventType.CROSS, "[0, 2, 0]");
        Assert.Equal("Silver Ladder No rank", cross.CrossTitle.text + " " + cross.CrossNo.text);

        var jigsaw = Show<TimelineBookRightJigsaw>(TimelineBookRightPage.JIGSAW, TimelineEventType.NOTICE, "[1]");
        // Showing the jigsaw twice still leaves one RawImage, so a refill replaces the image
        // instead of adding another.
        Show<TimelineBookRightJigsaw>(TimelineBookRightPage.JIGSAW, TimelineEventType.NOTICE, "[1]");
        Assert.Equal("jigsaw_shore", jigsaw.Container.GetComponentsInChildren<RawImage>().Single().texture.name);

        Assert.Equal("timeline_ad_1", Show<TimelineBookRightCentry>(TimelineBookRightPage.AD, TimelineEventType.CENTURY, "[1]").AD.texture.name);

        var text = Show<TimelineBookRightString>(TimelineBookRightPage.STRING, TimelineEventType.FINISH, "[1]");
        Assert.Equal("A quiet shore under grey cliffs.", text.TxDetail.text);

        // the story button: greyed with no seen story, open once one is seen or Data[1] is set
        var story = Show<TimelineBookRightSotry>(TimelineBookRightPage.STORY, TimelineEventType.MEET, "[101, 0]");
        var title = _book.TxStoryTitle;
        Assert.False(story.BtnPlay.interactable);
        Assert.Equal("TextDisable", title.material.name);
        Assert.False(title.GetComponent<Shadow>().enabled);
        Show<TimelineBookRightSotry>(TimelineBookRightPage.STORY, TimelineEventType.MEET, "[102, 1]");
        Assert.True(story.BtnPlay.interactable && title.material == null && title.GetComponent<Shadow>().enabled);
        UserData.SetData(Json.Parse("{'STORY': [7021]}"));
        Show<TimelineBookRightSotry>(TimelineBookRightPage.STORY, TimelineEventType.MEET, "[101, 0]");
        Assert.True(story.BtnPlay.interactable);
        // For a BREAK event, data 2 keeps the button material at ImageDisable, while data 1 makes
        // it interactable.
        Show<TimelineBookRightSotry>(TimelineBookRightPage.STORY, TimelineEventType.BREAK, "[2]");
        Assert.Equal("ImageDisable", story.BtnPlay.GetComponent<Image>().material.name);
        Show<TimelineBookRightSotry>(TimelineBookRightPage.STORY, TimelineEventType.BREAK, "[1]");
        Assert.True(story.BtnPlay.interactable);
    }
}
