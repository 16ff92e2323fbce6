using System;
using HeavyDutyInspector;
using PBMsg;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of LimitedActivityPanel: shows the activity's name; going to it closes the panel.
/// </summary>
public class LimitedActivityItem : MonoBehaviour
{
    [Comment("活動名稱")]
    public Text NameTxt;

    private Action _onClose;

    public void Initial(LimitedActivityStruct activity, Action onClose)
    {
        _onClose = onClose;
        NameTxt.text = activity.Setting.Name;
    }

    public void OnClickGo()
    {
        if (_onClose != null)
        {
            _onClose();
        }
    }
}
