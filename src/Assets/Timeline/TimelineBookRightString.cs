/*
 * Shows the start message of the map whose id is Data[0] as the page's detail text.
 */
using Common.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Timeline
{
    public class TimelineBookRightString : TimelineBookRightPageBase
    {
        public Text TxDetail;

        public override void UpdateUI(TimelineEventItemInfo info)
        {
            var mapId = (int)info.Data[0];

            TxDetail.text = PBSettingsV3.Map[mapId].StartMsg;

        }

    }
}
