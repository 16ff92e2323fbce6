/*
 * Holds plain data for the guide book. GuideBookData keeps the selected main tab, the selected sub
 * page and that tab's sub page list. GuideBookPageItem ties a page object to a sub page and a page
 * number.
 */
using Common.Players;
using Common.Resource;
using Common.Settings;
using HeavyDutyInspector;
using System.Collections.Generic;
using UnityEngine;

namespace GuideBook
{
    internal class GuideBookData
    {
        public MainPageType MainPage;
        public SubPageType SubPage;
        public List<SubPageType> SubPageTypeList;

        public GuideBookData()
        {
            // The list starts empty so it is not null before a main page is set.
            SubPageTypeList = new List<SubPageType>();
        }
    }

    internal class GuideBookPageItem
    {
        public GameObject Obj;
        public SubPageType SubPage;
        public int PageNumber;

        public GuideBookPageItem(GameObject obj, SubPageType type, int pageNumber)
        {
            Obj = obj;
            SubPage = type;
            PageNumber = pageNumber;
        }
    }
}
