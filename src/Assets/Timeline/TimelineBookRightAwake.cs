/*
 * Fills a right-hand timeline page for an awakening event. It shows the large card image of the
 * player whose id is Data[0], then lights one icon per star, styling the first Data[1] of them as
 * broken.
 */
using Common.Data.PBDatas;
using Common.Players;
using Common.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Timeline
{
    public class TimelineBookRightAwake : TimelineBookRightPageBase
    {
        public RawImage Hero;
        public Image[] ImgBreakIcon;

        public override void UpdateUI(TimelineEventItemInfo info)
        {
            var id = (int)info.Data[0];
            var player = new PlayerBase(id);

            player.AddCardImage(PlayerImageSize.Big, Hero);


            int count = ImgBreakIcon.Length;
            // All icons are hidden first, so slots beyond the player's star count stay off.
            foreach (Image img in ImgBreakIcon)
            {
                img.gameObject.SetActive(false);
            }

            int breakCount = (int)info.Data[1];
            // Integer division groups break counts in pairs: 0 or 1 gives order 1, and 4 or 5
            // gives order 3.
            int order = breakCount / 2 + 1;
            for (int i = 0; i < player.Star; i++)
            {
                ImgBreakIcon[i].gameObject.SetActive(true);
                if (i < breakCount)
                {
                    MainControl.Instance.SourceManager.BreakAwakeStoneIconSetting.AwakeSet(ImgBreakIcon[i], order, false);
                }
                else
                {
                    MainControl.Instance.SourceManager.BreakAwakeStoneIconSetting.BgSet(ImgBreakIcon[i], false);
                }
            }



         
        }

    }
}
