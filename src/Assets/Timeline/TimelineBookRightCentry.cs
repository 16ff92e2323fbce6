/*
 * Shows the image for the timeline entry whose id is Data[0], loading the file named by that
 * entry's FileName from a fixed folder in the asset bundles.
 */
using Common.Data.PBDatas;
using Common.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Timeline
{
    public class TimelineBookRightCentry : TimelineBookRightPageBase
    {
        public RawImage AD;

        public override void UpdateUI(TimelineEventItemInfo info)
        {
            var timelineId = (int)info.Data[0];
            var folderPath = $"images/Timelne/AD/";

            var timeline = PBSettingsV3.Timeline[timelineId];
            var imagePath = timeline.FileName;
            AD.ExSetTextureFromBundle(folderPath + imagePath, 0);
        }
    }
}
