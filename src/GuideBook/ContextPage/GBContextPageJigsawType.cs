/*
 * Shows one jigsaw guide page. ChangePage hides all Pages, activates the 1-based page, and fills
 * one title and up to three subtitle/context pairs from the PBSettingsV3.String table. Pages 1 and
 * 3 read consecutive pairs in a loop. Pages 2 and 4 set fixed entries and blank the pairs they do
 * not use.
 */
using Common.Settings;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GuideBook.ContextPage
{
    public class GBContextPageJigsawType : MonoBehaviour
    {
        public GameObject[] Pages;
        public Text TxTitle;
        public Text[] TxSubTitle;
        public Text[] TxContext;
        public void ChangePage(int pageNumber)
        {
            Array.ForEach(Pages, x => x.SetActive(false));
            var i = pageNumber - 1;
            int subTitleIndex = 0;
            // Pages is indexed before the switch, so pageNumber must be from 1 to Pages.Length
            // even though unknown numbers fall to the empty default case.
            Pages[i].SetActive(true);
            switch (pageNumber)
            {
                case 1:
                    TxTitle.text = PBSettingsV3.String[17567].Msg;
                    // Subtitles take even offsets and contexts odd offsets from 17570, so index 2
                    // reads 17574 and 17575. TxContext must be at least as long as TxSubTitle.
                    for (subTitleIndex = 0; subTitleIndex < TxSubTitle.Length; subTitleIndex++)
                    {
                        TxSubTitle[subTitleIndex].text = PBSettingsV3.String[17570 + (2 * subTitleIndex)].Msg;
                        TxContext[subTitleIndex].text = PBSettingsV3.String[17571 + (2 * subTitleIndex)].Msg;
                    }
                    break;
                case 2:
                    TxTitle.text = PBSettingsV3.String[17567].Msg;
                    TxSubTitle[0].text = PBSettingsV3.String[17576].Msg;
                    TxContext[0].text = PBSettingsV3.String[17577].Msg;
                    // Blanking the other pairs clears text left from an earlier page. The fixed
                    // indices need at least three pairs.
                    TxSubTitle[1].text = string.Empty;
                    TxContext[1].text = string.Empty;
                    TxSubTitle[2].text = string.Empty;
                    TxContext[2].text = string.Empty;
                    break;
                case 3:
                    TxTitle.text = PBSettingsV3.String[17568].Msg;
                    for (subTitleIndex = 0; subTitleIndex < TxSubTitle.Length; subTitleIndex++)
                    {
                        // Same pairing starting from 17578, so index 1 reads 17580 and 17581.
                        TxSubTitle[subTitleIndex].text = PBSettingsV3.String[17578 + (2 * subTitleIndex)].Msg;
                        TxContext[subTitleIndex].text = PBSettingsV3.String[17579 + (2 * subTitleIndex)].Msg;
                    }
                    break;
                case 4:
                    TxTitle.text = PBSettingsV3.String[17569].Msg;
                    TxSubTitle[0].text = PBSettingsV3.String[17584].Msg;
                    TxContext[0].text = PBSettingsV3.String[17585].Msg;
                    TxSubTitle[1].text = PBSettingsV3.String[17586].Msg;
                    TxContext[1].text = PBSettingsV3.String[17587].Msg;
                    TxSubTitle[2].text = string.Empty;
                    TxContext[2].text = string.Empty;
                    break;
                default:
                    break;
            }

        }
    }
}
