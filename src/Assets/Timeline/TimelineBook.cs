/*
 * Shows one timeline event as a book page: a season icon, the previous and next arrows, a
 * right-hand page chosen by the event type, and a story button. SetData sets the arrows, then
 * hands the event to the base class, which this class hooks through UpdateUI. UpdateUI resets the
 * view, picks the right page, and stores the map id, jigsaw id and story type in fields. Later,
 * OnClickPlayStory starts the GoShowStory coroutine, which reads those fields, so UpdateUI has to
 * run before the button is pressed. TimelineBookRightPageBase is the shared parent of the
 * right-hand pages, which are switched on and filled through its two members.
 */
using Common.Audio;
using Common.Data.PBDatas;
using Common.Players;
using Common.Settings;
using HeavyDutyInspector;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Timeline
{
    /// <summary>
    /// 事記-時間軸-書本
    /// </summary>
    public class TimelineBook : TimelineEventItem
    {
        [Comment("季節圖示", CommentType.Info)]
        public Image ImgSeason;
        /// <summary>
        /// Indexed by the season value minus one, so element 0 belongs to season value 1.
        /// </summary>
        [Comment("季節icon", CommentType.Info)]
        public Sprite[] SpSeason;
        /// <summary>
        /// Indexed by the integer value of TimelineBookRightPage, so the order of elements must
        /// follow that enum's values.
        /// </summary>
        [Comment("右方物件 \n 0.劇情觀看 1.沒劇情時顯示文字 2.天梯 3.獲得拼圖 4.英雄覺醒 5.大事記", CommentType.Info)]
        public TimelineBookRightPageBase[] ObjRight;
        [Comment("劇情按鈕", CommentType.Info)]
        public GameObject BtnStory;
        [Comment("劇情按鈕動畫", CommentType.Info)]
        public Animator AniBtnStory;
        [Comment("劇情按鈕標題", CommentType.Info)]
        public Text TxStoryTitle;
        [Comment("上一本", CommentType.Info)]
        public GameObject ObjPrev;
        [Comment("下一本", CommentType.Info)]
        public GameObject ObjNext;
        [Comment("天梯階級名稱", CommentType.Info)]
        public Text CrossTitle;
        [Comment("天梯名次", CommentType.Info)]
        public Text CrossNo;
        /// <summary>
        /// Holds at most one PlayerSmallCardV2 that is reused: the first MEET event creates it, and
        /// later MEET events reset it.
        /// </summary>
        [Comment("小卡物件容器", CommentType.Info)]
        public GameObject ObjSmallCard;
        [Comment("小卡英雄名稱", CommentType.Info)]
        public Text TxHeroName;

        /// <summary>
        /// 活動代號600000-699999 DB主錢 700000~799999 DB支線
        /// </summary>
        public const int ACTIVITY_JIGSAW_ID_START = 600000;
        public const int ACTIVITY_JIGSAW_ID_END = 700000;

        /// <summary>
        /// 故事類型
        /// </summary>
        public StoryType StoryType
        {
            // GoShowStory switches on this value; it stays NONE for event types that have no
            // playable story.
            get { return _storyType; }
        }

        /// <summary>
        /// 要觀看故事的關卡編號
        /// </summary>
        int _jigsawId = -1;
        /// <summary>
        /// 要觀看故事的地圖編號
        /// </summary>
        int _mapId = -1;
        /// <summary>
        /// 故事類型
        /// </summary>
        StoryType _storyType;
        /// <summary>
        /// 右方物件種類
        /// </summary>
        TimelineBookRightPage _rightPage;

        /// <summary>
        /// 開始/關閉物件時呼叫
        /// </summary>
        void Initialize()
        {
            // Only the story type is reset; _mapId, _jigsawId and _rightPage keep their earlier
            // values until a case in UpdateUI overwrites them.
            _storyType = StoryType.NONE;
        }

        /// <summary>
        /// 設定資料
        /// </summary>
        public void SetData(int index, List<TimelineEventItemInfo> infoList)
        {
            // 判斷是否為第一頁or最後頁，控制上下翻頁按鈕
            ObjPrev.SetActive(infoList.Count > 0 && index != 0);
            // With 3 events, index 0 hides the previous arrow and index 2 hides the next arrow,
            // while index 1 shows both.
            ObjNext.SetActive(infoList.Count > 0 && index != (infoList.Count - 1));

            // 設定資料
            SetData(index, infoList[index]);
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        protected override void UpdateUI()
        {
            // 初始化
            Initialize();

            // 基礎UI設定
            base.UpdateUI();

            // 前置"新"字
            TxSeason.text = _info.Season != ActivityCalendarV2.Season.PASSED ?
                                string.Format(PBSettingsV3.String[1824].Msg, TxSeason.text) :
                                string.Empty;

            // A season value of 0 gives -1 and hides the image, as does any value past the end of
            // SpSeason.
            int seasonIndex = (int)_info.Season - 1;
            if (seasonIndex >= 0 && seasonIndex < SpSeason.Length) // 1超出:0+1,2艾登:1+1,3諾維亞:2+1
            {
                ImgSeason.sprite = SpSeason[seasonIndex];
                ImgSeason.gameObject.SetActive(true);
            }
            else
            {
                ImgSeason.gameObject.SetActive(false);
            }

            // Every right page is closed first, so only the one chosen below is visible
            // afterwards.
            foreach (var page in ObjRight) // 關閉各右方物件
            {
                page.SetActive(false);
            }

            // The name and card defaults are restored on every update, because the MEET case swaps
            // the event name for the hero name.
            TxName.gameObject.SetActive(true);
            TxHeroName.gameObject.SetActive(false);
            ObjSmallCard.SetActive(false);

            // 依typeIndex來更新右方物件，是否顯示劇情按鈕
            switch (_info.Type)
            {
                case TimelineEventType.DISCOVER:
                    // For DISCOVER and FINISH, Data[0] holds the map id, which GoShowStory uses
                    // later.
                    _mapId = (int)_info.Data[0];
                    // A StoryStart of 0 means the map has no opening story, so the text page
                    // replaces the story page.
                    _storyType = StoryType.MAP;
                    // 判斷地圖事件有沒有劇情
                    if (PBSettingsV3.Map[_mapId].StoryStart == 0)
                    {
                        _rightPage = TimelineBookRightPage.STRING;
                    }
                    else
                    {
                        _rightPage = TimelineBookRightPage.STORY;
                    }
                    break;
                case TimelineEventType.FINISH:
                    _mapId = (int)_info.Data[0];
                    // Same as DISCOVER, but it checks StoryEnd, because GoShowStory plays the END
                    // progress for FINISH.
                    _storyType = StoryType.MAP;
                    // 判斷地圖事件有沒有劇情
                    if (PBSettingsV3.Map[_mapId].StoryEnd == 0)
                    {
                        _rightPage = TimelineBookRightPage.STRING;
                    }
                    else
                    {
                        _rightPage = TimelineBookRightPage.STORY;
                    }
                    break;
                // NOTICE, CROSS, AWAKE and CENTURY only choose a page and leave the story type
                // NONE.
                case TimelineEventType.NOTICE:
                    _rightPage = TimelineBookRightPage.JIGSAW;
                    break;
                case TimelineEventType.MEET:
                    int eventId = (int)_info.Data[0];
                    // With an id of 0, no card is set up, the event name stays shown and the story
                    // type stays NONE, so the story button plays nothing.
                    if (eventId != 0)
                    {
                        // The hero's jigsaw id comes from a PlayerBase built from the event id.
                        PlayerBase player = new PlayerBase(eventId);
                        _jigsawId = player.PlayerJigsaw;
                        _storyType = StoryType.HERO;

                        // Passing true also finds the card while its container is inactive, which
                        // it is at this point after the reset above.
                        var card = ObjSmallCard.GetComponentInChildren<PlayerSmallCardV2>(true);

                        if (card == null)
                        {
                            player.AddSmallCardObj(ObjSmallCard);
                        }
                        else
                        {
                            card.ResetUI(player);
                        }
                        // The card container and hero name replace the event name.
                        ObjSmallCard.SetActive(true);
                        TxName.gameObject.SetActive(false);
                        TxHeroName.gameObject.SetActive(true);
                        // The lookup uses the same Data[0] value as eventId.
                        TxHeroName.text = PBSettingsV3.Card[(int)_info.Data[0]].Name;
                    }

                    // MEET always shows the story page, even when eventId is 0.
                    _rightPage = TimelineBookRightPage.STORY;
                    break;
                case TimelineEventType.BREAK:
                    // For BREAK, Data[0] is the jigsaw id itself, which the MAIN_LINE branch of
                    // GoShowStory uses.
                    _jigsawId = (int)_info.Data[0];
                    _storyType = StoryType.MAIN_LINE;
                    _rightPage = TimelineBookRightPage.STORY;
                    break;
                case TimelineEventType.CROSS:
                    _rightPage = TimelineBookRightPage.CROSS;
                    break;
                case TimelineEventType.AWAKE:
                    _rightPage = TimelineBookRightPage.AWAKE;
                    break;
                case TimelineEventType.CENTURY:
                    _rightPage = TimelineBookRightPage.AD;
                    break;
            }

            // 設定劇情按鈕
            TxStoryTitle.text = PBSettingsV3.String[1826].Msg;

            // 最後開啟物件的防呆判斷
            this.gameObject.SetActive(true);

            // 開啟對應的右方物件
            ObjRight[(int)_rightPage].SetActive(true);
            // Opening the page is not enough: the page's own UpdateUI fills in its content from
            // the event info.
            ObjRight[(int)_rightPage].UpdateUI(_info);
        }

        /// <summary>
        /// 確認有沒有名稱，有的話判斷需不需要改位置
        /// </summary>
        protected override void SetNamePosition()
        {
        }

        /// <summary>
        /// 故事結束
        /// </summary>
        private void FinishStory()
        {
            // Passed as the callback of the last story coroutine in each branch of GoShowStory, so
            // that the city music resumes.
            PBAudio.Play(AudioID.BG_City);
        }

        /// <summary>
        /// 播放劇情
        /// </summary>
        public void OnClickPlayStory()
        {
            // Started through CoroutineV2 so that the button animation, the short wait and the
            // story run after this click handler returns.
            CoroutineV2.StartCoroutine(GoShowStory());
        }

        /// <summary>
        /// 關閉物件
        /// </summary>
        public void OnClickClose()
        {
            // 暫時先關閉去就好
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// 看劇情
        /// </summary>
        private IEnumerator GoShowStory()
        {
            AniBtnStory.enabled = true;
            // The press animation plays, and the 0.05 second wait below lets it show before the
            // story begins.
            AniBtnStory.Play("Pressed");

            yield return new WaitForSeconds(0.05f);

            // A story type of NONE matches no case, so nothing plays.
            switch (StoryType)
            {
                case StoryType.MAP:
                    // DISCOVER plays the map's START story and FINISH plays its END story, which
                    // matches the StoryStart and StoryEnd checks in UpdateUI.
                    if (_info.Type == TimelineEventType.DISCOVER)
                    {
                        CoroutineV2.StartCoroutine(StoryManager.AddMapStoryAndShow(StoryProgressType.START, _mapId, true, FinishStory));
                    }
                    else if (_info.Type == TimelineEventType.FINISH)
                    {
                        CoroutineV2.StartCoroutine(StoryManager.AddMapStoryAndShow(StoryProgressType.END, _mapId, true, FinishStory));
                    }
                    break;
                case StoryType.MAIN_LINE:
                    // 取得副本內容
                    int subJigsawId = (int)PBSettingsV3.FootholdBattle.List[_jigsawId].BattleSet[0];
                    // 取得劇情內容
                    var storyData = StoryManager.GetSubFootholdDialogueData(subJigsawId);

                    // The start, battle and end stories are passed in that order, and only the end
                    // story carries FinishStory.
                    CoroutineV2.Parallel(
                        StoryManager.AddJigsawStoryAndShow(StoryProgressType.START, _jigsawId, storyData),
                        StoryManager.AddJigsawBattleStoryAndShow(storyData),
                        StoryManager.AddJigsawStoryAndShow(StoryProgressType.END, _jigsawId, storyData, true, string.Empty, FinishStory)
                        ).Start();
                    break;
                case StoryType.HERO:
                    // This is the same card id that the MEET case put into eventId.
                    int heroId = (int)_info.Data[0];
                    int storyId = 0;
                    StoryManager.SubFootholdStoryData storyDataHero;
                    List<IEnumerator> heroStory = new List<IEnumerator>();

                    // With no story battles the coroutine ends here, so FinishStory is not called
                    // and the music does not change.
                    if (PBSettingsV3.Card[heroId].StoryBattles == null) // 沒有故事
                        yield break;

                    foreach (var item in PBSettingsV3.Card[heroId].StoryBattles)
                    {
                        // Battles with no dialogue data are skipped.
                        storyDataHero = StoryManager.GetBattleIdDialogueData((int)item.Value);

                        if (storyDataHero == null)
                            continue;

                        storyId = storyDataHero.StartStoryId;
                        // A story is added only if it has a non-zero id and is already in the
                        // user's STORY record.
                        if (storyId != 0 && UserData.IsInRecord(global::Common.Data.UserData.RecordType.STORY, storyId))
                        {
                            heroStory.Add(StoryManager.AddBattleIDStoryAndShow(StoryProgressType.START, storyDataHero, true));
                        }

                        storyId = storyDataHero.EndStoryId;
                        if (storyId != 0 && UserData.IsInRecord(global::Common.Data.UserData.RecordType.STORY, storyId))
                        {
                            // Each battle whose end story has been seen adds its battle story and
                            // then its end story, so FinishStory is passed once for each such
                            // battle.
                            heroStory.Add(StoryManager.AddJigsawBattleStoryAndShow(storyDataHero));
                            heroStory.Add(StoryManager.AddBattleIDStoryAndShow(StoryProgressType.END, storyDataHero, true, FinishStory));
                        }
                    }

                    // If no story qualified, the list is empty and Parallel is started with
                    // nothing in it.
                    CoroutineV2.Parallel(heroStory).Start();
                    break;
            }
        }
    }

    /// <summary>
    /// IO-做為TimelineBook右方物件的父類別
    /// </summary>
    public class TimelineBookRightPageBase : MonoBehaviour, ITimelineRightPage
    {
        /// <summary>
        /// TimelineBook calls this to hide every page and show the chosen one; UpdateUI does
        /// nothing here, so each page type fills its content by overriding it.
        /// </summary>
        public void SetActive(bool active)
        {
            this.gameObject.SetActive(active);
        }

        /// <summary>
        /// 更新日期事件顯示
        /// </summary>
        public virtual void UpdateUI(TimelineEventItemInfo info) { }
    }
}
