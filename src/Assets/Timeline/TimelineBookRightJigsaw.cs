/*
 * Rebuilds a jigsaw page by clearing Container and then starting a coroutine that adds the jigsaw
 * whose id is Data[0] into it.
 */
using Common.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Timeline
{
    public class TimelineBookRightJigsaw : TimelineBookRightPageBase
    {
        public GameObject Container;

        private GameObject _objJigsaw;
       

        public override void UpdateUI(TimelineEventItemInfo info)
        {
            var jigsawId = (int)info.Data[0];

            // Clearing first leaves only the newly added jigsaw when the page is reused.
            Container.ExRemoveAllChildren();

            StartCoroutine(PBSettingsV3.Map.Jigsaw[jigsawId].addJigsawOnly(Container, Engine.Datas.StorageType.Not, null));
           
        }
    }
}
