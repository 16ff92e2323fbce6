using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The title bar of a screen: its title and a return button.
/// </summary>
public class UITitle : MonoBehaviour
{
    public Text TitleTxt;
    private Action _onReturn;

    public static UITitle CreateTitle(GameObject parent, string title, Action onReturn)
    {
        GameObject prefab = Resources.Load("Common/Prefab/UITitle", typeof(GameObject)) as GameObject;
        UITitle uiTitle = parent.ExAddChild(prefab).GetComponent<UITitle>();
        uiTitle.TitleTxt.text = title;
        uiTitle._onReturn = onReturn;
        return uiTitle;
    }

    public void OnClickReturn()
    {
        if (_onReturn != null)
        {
            _onReturn();
        }
    }
}
