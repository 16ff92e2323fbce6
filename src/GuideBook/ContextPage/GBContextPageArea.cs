/*
 * Switches between guide panels. ChangePage hides every ObjArea panel, shows the one for the
 * 1-based page number, and fills three texts from the PBSettingsV3.String table.
 */
using Common.Settings;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GuideBook.ContextPage
{
    public class GBContextPageArea : MonoBehaviour
    {
        public Text TxTitle;
        public Text TxSubTitle;
        public Text TxContext;
        public GameObject[] ObjArea;

        public void ChangePage(int pageNumber)
        {
            Array.ForEach(ObjArea, x => x.SetActive(false));
            ObjArea[pageNumber - 1].SetActive(true);

            const int step = 3;
            // Each page uses three consecutive string entries. Page 2 gives key 3, so it reads
            // 17549, 17550 and 17551.
            int key = step * (pageNumber - 1);
            TxTitle.text = PBSettingsV3.String[17546 + key].Msg;
            TxSubTitle.text = PBSettingsV3.String[17547 + key].Msg;
            TxContext.text = PBSettingsV3.String[17548 + key].Msg;
        }
    }
}
