/*
 * Fills a cross-event page, taking the title from the cross entry at Data[1] and the number line
 * from Data[2].
 */
using Common.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Timeline
{
    public class TimelineBookRightCross : TimelineBookRightPageBase
    {
        public Text CrossTitle, CrossNo;
        public Image Icon;


        public override void UpdateUI(TimelineEventItemInfo info)
        {
            CrossTitle.text = PBSettingsV3.Cross[(int)info.Data[1]].AreaLadderName;

            var order = (int)info.Data[2];
            // An order of 0 gets a fixed message. Any other order is formatted into a template, so
            // order 3 fills the template with 3.
            if (order == 0)
            {
                CrossNo.text = PBSettingsV3.String[1822].Msg;
            }
            else
            {
                CrossNo.text = string.Format(PBSettingsV3.String[1829].Msg, info.Data[2]);
            }
            

        }
       

    }
}
