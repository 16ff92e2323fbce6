/*
 * Binds a tab to a sub-page type, switching it on when that type is focused and labelling it from
 * a string table.
 */
using Cyrevio.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GuideBook
{
    public class SubTabBtn : MonoBehaviour
    {
        public SubPageType Type { get; private set; }
        public Text TxName;
        public TabButton TabBtn;

        public void SetData(SubPageType type, SubPageType currentFocusType)
        {
            Type = type;
            TabBtn.IsOn = Type == currentFocusType;
            var id = 17000 + (int)Type;
            // A missing row leaves the label's old text, though Type and IsOn are already set.
            if (!Common.Settings.PBSettingsV3.String.ContainsRow(id))
                return;
            TxName.text = Common.Settings.PBSettingsV3.String[id].Msg;
        }
    }
}
