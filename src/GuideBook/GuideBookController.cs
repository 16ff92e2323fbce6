/*
 * Runs the guide book screen. Show loads the prefab under the current canvas, then Initialize
 * builds the sub page table for each main tab, and SetMainPage picks the starting tab, sub page
 * and page. Choosing a sub page sets the page selector's total from that sub page's BookImg row.
 * Each page change loads the matching .jpg into ImgPage. While the guide is open, the canvas's
 * other children are moved up to its parent with their Canvas components disabled. OnClose moves
 * back those still alive, re-enables them, and destroys the controller.
 */
namespace GuideBook
{
    using HeavyDutyInspector;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using Common.Settings;
    using Engine.Datas;
    using Common.Resource;
    using UnityEngine.UI;
    using Cyrevio.UI;
    using Assets.Edit.Scripts;

    public class GuideBookController : MonoBehaviour
    {
        [Comment("主頁籤", CommentType.Info)]
        public TabButton[] MainPageTabBtn;
        [Comment("副頁籤", CommentType.Info)]
        public ScrollRectV2 SubTabBtnScrollRect;
        [Comment("內容頁圖片的容器", CommentType.Info)]
        public RawImage ImgPage;
        [Comment("切頁元件", CommentType.Info)]
        public CommonPageSelector PageSelector;
        [Comment("操作導引按鈕", CommentType.Info)]
        public GameObject ObjOperator;

        /// <summary>
        /// Holds the selected main tab, the sub page, and the sub page list that UpdateSubPageBtn
        /// indexes into.
        /// </summary>
        private GuideBookData _currentData = new GuideBookData();
        /// <summary>
        /// Filled only in Initialize. SetMainPage and the existence checks read it, so Initialize
        /// must run first.
        /// </summary>
        private Dictionary<MainPageType, List<SubPageType>> _pageSetting;
        public const string UrlImageFolder = "images/GuideBook/Images/Explain/";

        private readonly int QUEUE_MAX = 10;
        /// <summary>
        /// Siblings hidden by Show, kept so OnClose can move them back under the current canvas.
        /// </summary>
        private List<GameObject> _canvasObjList = new List<GameObject>();
        public static void Show(MainPageType mainPage, SubPageType subPage, int pageNo = 1)
        {
            GameObject controller = Resources.Load("GuideBook/Prefab/GuideBookController", typeof(GameObject)) as GameObject;
            GameObject nowCanvas = MainControl.NowCanvas; //頁面上目前Canvas物件
            // NONE falls back to EDIT_TEAM, so Show always opens a tab.
            if (mainPage == MainPageType.NONE)
            {
                mainPage = MainPageType.EDIT_TEAM;
            }
            GuideBookController controllerTemp = null;
            nowCanvas.ExAddChildAsync(controller, go =>
            {
                controllerTemp = go.transform.GetComponent<GuideBookController>();
                // The name is set before the sibling scan below so the scan can skip the
                // controller itself.
                controllerTemp.gameObject.name = SID.GuideBookController.ToString();
                controllerTemp.Initialize();
                controllerTemp.SetMainPage(mainPage, subPage, pageNo, false);
                var grandNowCanvas = nowCanvas.transform.parent;
                // Children are collected first and moved afterwards, because moving them while
                // iterating would shift the child indices.
                for (int i = 0; i < nowCanvas.transform.childCount; i++)
                {
                    GameObject obj = nowCanvas.transform.GetChild(i).gameObject;
                    if (obj.name != SID.GuideBookController.ToString())
                        controllerTemp._canvasObjList.Add(obj);
                }
                foreach (var item in controllerTemp._canvasObjList)
                {
                    item.transform.SetParent(grandNowCanvas);
                    // Turning off their Canvas components stops the hidden screens from drawing
                    // while the guide is shown.
                    item.GetComponentsInChildren<Canvas>().ForEach(x => x.enabled = false);
                }
            });
        }
        private void Initialize()
        {
            // The order in each list is the sub tab order. The first entry is the default when no
            // sub page is given.
            _pageSetting = new Dictionary<MainPageType, List<SubPageType>>();
            _pageSetting.Add(MainPageType.BATTLE, new List<SubPageType>());                 //戰鬥
            _pageSetting[MainPageType.BATTLE].Add(SubPageType.Battle_Competitor);           //對手
            _pageSetting[MainPageType.BATTLE].Add(SubPageType.Battle_Self);                 //我方
            _pageSetting[MainPageType.BATTLE].Add(SubPageType.Battle_Skill);                //技能
            _pageSetting.Add(MainPageType.EDIT_TEAM, new List<SubPageType>());              //重設編隊                                                                                
            _pageSetting[MainPageType.EDIT_TEAM].Add(SubPageType.EditTeam);                 //編隊
            _pageSetting[MainPageType.EDIT_TEAM].Add(SubPageType.Enhance);                  //強化
            _pageSetting[MainPageType.EDIT_TEAM].Add(SubPageType.Grant);                    //授命
            _pageSetting[MainPageType.EDIT_TEAM].Add(SubPageType.Evolution);                //進化
            _pageSetting[MainPageType.EDIT_TEAM].Add(SubPageType.Tech);                     //科技
            _pageSetting[MainPageType.EDIT_TEAM].Add(SubPageType.BigCard);                  //大卡
            _pageSetting[MainPageType.EDIT_TEAM].Add(SubPageType.Runes);                    //符文
            _pageSetting[MainPageType.EDIT_TEAM].Add(SubPageType.RuneRemodel);              //符文改造
            _pageSetting.Add(MainPageType.CITY, new List<SubPageType>());                   //城市
            _pageSetting[MainPageType.CITY].Add(SubPageType.Office);                        //公務處 - 戰場補給兌換商店
            _pageSetting[MainPageType.CITY].Add(SubPageType.HeroExchange);                  //英雄交換所
            _pageSetting.Add(MainPageType.WORLD, new List<SubPageType>());                  //活動
            _pageSetting[MainPageType.WORLD].Add(SubPageType.Area);                         //區域戰
            _pageSetting[MainPageType.WORLD].Add(SubPageType.JigsawType);                   //藏寶圖拼圖
            _pageSetting[MainPageType.WORLD].Add(SubPageType.UnlimitedTower);                //無限爬塔
            _pageSetting.Add(MainPageType.FIGHT, new List<SubPageType>());                  //戰鬥場
            _pageSetting[MainPageType.FIGHT].Add(SubPageType.Citadel);                      //要塞
            _pageSetting[MainPageType.FIGHT].Add(SubPageType.Cross);                        //混戰
            _pageSetting[MainPageType.FIGHT].Add(SubPageType.RankBattle);                   //江湖戰
            _pageSetting.Add(MainPageType.ALLIANCE, new List<SubPageType>());               //聯盟
            _pageSetting[MainPageType.ALLIANCE].Add(SubPageType.Alliance);                  //聯盟
            _pageSetting[MainPageType.ALLIANCE].Add(SubPageType.AllianceShrine);            //聖殿
            _pageSetting[MainPageType.ALLIANCE].Add(SubPageType.AllianceInstance);          //公會副本
            _pageSetting[MainPageType.ALLIANCE].Add(SubPageType.AllianceBattle);            //聯盟戰


            MainPageTabBtn.ForEach(x => x.IsOn = false);
        }

        private void SetMainPage(MainPageType mainPage, SubPageType subPageType = SubPageType.None, int pageNumber = 1, bool dispartureAudio = true)
        {
            _currentData.MainPage = mainPage;
            if (mainPage != MainPageType.NONE)
            {
                if (dispartureAudio == true)
                {
                    // MainPageTabBtn is indexed by the enum value minus one, so a value of 2
                    // selects the second button.
                    MainPageTabBtn[((int)mainPage - 1)].IsOn = true;
                }
                else
                {
                    MainPageTabBtn[((int)mainPage - 1)].IsOnWithoutDispatchEvent = true;
                }               
            }

            // A main page with no table entry empties the sub tab list and stops here. The tab is
            // still marked on above.
            if (!MainPageExist(mainPage))
                return;

            _currentData.SubPageTypeList = _pageSetting[mainPage];

            // With SubPageType.None the tab's first sub page is shown, so BATTLE opens
            // Battle_Competitor.
            if (subPageType == SubPageType.None)
                _currentData.SubPage = _currentData.SubPageTypeList[0];          //沒給指定的副類型，秀第一個
            else
                _currentData.SubPage = subPageType;

            // A sub page not in this tab's list leaves SubPage set but skips the rest, so the sub
            // tabs and the page are not refreshed.
            if (!SubPageExist(mainPage, _currentData.SubPage))
                return;

            // itemCount gets one entry per sub page of the tab. UpdateSubPageBtn reads that same
            // list by index.
            SubTabBtnScrollRect.itemCount = _currentData.SubPageTypeList.Count;

            ResetPageSelector(pageNumber);

            // The operation guide button shows only when the OperatingImg table has a row for the
            // sub page.
            ObjOperator.SetActive(PBSettingsV3.GuideBook.OperatingImg.ContainsRow((int)_currentData.SubPage));
        }

        /// <summary>
        /// On a miss this also sets the sub tab count to zero, so calling it is not only a query.
        /// </summary>
        private bool MainPageExist(MainPageType mainPage)
        {
            if (!_pageSetting.ContainsKey(mainPage))
            {
                SubTabBtnScrollRect.itemCount = 0;
                return false;
            }
            return true;
        }
        private bool SubPageExist(MainPageType mainPage, SubPageType subPage)
        {
            if (!MainPageExist(mainPage))
                return false;

            if (_pageSetting[mainPage] == null || !_pageSetting[mainPage].Contains(subPage))
                return false;

            return true;
        }

        /// <summary>
        /// 捲動副頁籤內容
        /// </summary>
        public void UpdateSubPageBtn(int index, GameObject obj)
        {

            // index must be less than SubPageTypeList.Count. Each button gets its own type and the
            // selected one.
            SubPageType type = _currentData.SubPageTypeList[index];
            obj.GetComponent<SubTabBtn>().SetData(type, _currentData.SubPage);
        }

        /// <summary>
        /// 點主頁籤後的動作
        /// </summary>
        public void OnClickMainPageTabBtn(TabButton tabButton)
        {
            // The main page number is the seventh character of the button name, read as one digit.
            // A 3 there selects main page 3. A shorter name or a non-digit throws.
            int mainPage = Convert.ToInt32(tabButton.name.Substring(6, 1));
            // The defaults set the tab through IsOn and show the first sub page at page 1.
            SetMainPage((MainPageType)mainPage);
        }

        /// <summary>
        /// 點副頁籤後的動作
        /// </summary>
        public void OnClickSubPageTabBtn(TabButton tabButton)
        {
            SubTabBtn script = tabButton.gameObject.GetComponent<SubTabBtn>();
            _currentData.SubPage = script.Type;

            script.TabBtn.IsOn = true;

            ResetPageSelector();

            ObjOperator.SetActive(PBSettingsV3.GuideBook.OperatingImg.ContainsRow((int)_currentData.SubPage));
        }

        public void ResetPageSelector(int pageNumber = -1)
        {
            // Both -1 and the default mean page 1. Any other value, including 0, passes through
            // unchanged.
            pageNumber = pageNumber != -1 ? pageNumber : 1;
            PageSelector.CurrentPage = pageNumber;
            // TotalPage is the number of image entries in the sub page's BookImg row.
            PageSelector.TotalPage = PBSettingsV3.GuideBook.BookImg[(int)_currentData.SubPage].FileList.Count;

            // Goes through the same message path the page selector uses, so the range check there
            // applies.
            OnSendPageChangedMessage(new object[1] { pageNumber });
        }

        /// <summary>
        /// 被pageSelector喚起
        /// </summary>
        public void OnSendPageChangedMessage(object[] param = null)
        {
            // A missing or empty argument means page 1. Otherwise param[0] must be a boxed int.
            int p = 1;
            if (param == null || param.Length == 0)
            {
                p = 1;
            }
            else
            {
                p = (int)param[0];
            }

            // With 4 pages, 0 and 5 are ignored, and 1 to 4 reach OnChangePage.
            if (p < 1 || p > PageSelector.TotalPage)
                return;

            OnChangePage(p);
        }

        /// <summary>
        /// 顯示頁面
        /// </summary>
        /// <param name="pageNumber">頁碼</param>
        public void OnChangePage(int pageNumber)
        {
            int key = (int)_currentData.SubPage;
            if (!PBSettingsV3.GuideBook.BookImg.ContainsRow(key))
                return;
            // Callers coming through OnSendPageChangedMessage have already been held to 1 through
            // TotalPage.
            if (pageNumber < 0 || pageNumber > PBSettingsV3.GuideBook.BookImg[key].FileList.Count)
                return;

            // Each file entry holds a name at [0] and a version at [1]. A name n gives
            // images/GuideBook/Images/Explain/n.jpg.
            string imgFile = UrlImageFolder + (string)PBSettingsV3.GuideBook.BookImg[key].FileList[pageNumber - 1][0] + ".jpg";
            int version = (int)PBSettingsV3.GuideBook.BookImg[key].FileList[pageNumber - 1][1];

            ImgPage.ExSetTextureFromBundle(imgFile, version);
        }

        public void OnClickOperate()
        {
            // Creates the operation guide on the current canvas for the selected sub page and runs
            // it as a coroutine.
            CoroutineV2.Single(GuideOperatePanel.CreateOperate(MainControl.NowCanvas, _currentData.SubPage)).Start(null);
        }

        public void OnClose()
        {
            foreach (GameObject obj in _canvasObjList)
            {
                // Objects destroyed while the guide was open test false and are skipped.
                if (obj)
                {
                    // Puts the siblings back under the current canvas and re-enables their Canvas
                    // components before the controller destroys itself.
                    obj.transform.SetParent(MainControl.NowCanvas.transform);
                    obj.GetComponentsInChildren<Canvas>().ForEach(x => x.enabled = true);
                }
            }
            Destroy(gameObject);
        }
    }

}
