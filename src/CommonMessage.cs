/*
 * Builds a message box from the CommonMessage prefab under the current canvas, filling in the
 * message and, when given, the title and OK label; pressing OK removes the box and then calls the
 * stored callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A message box on the current canvas. An empty title or button text keeps the view's own.
/// </summary>
public class CommonMessage : MonoBehaviour
{
    public Text TitleTxt;
    public Text MsgTxt;
    public Text OkTxt;
    private Action _callback;

    public static CommonMessage createOkUI(string msg, Action callback, string title, string okText)
    {
        GameObject prefab = Resources.Load("Common/Prefab/CommonMessage", typeof(GameObject)) as GameObject;
        CommonMessage message = MainControl.NowCanvas.ExAddChild(prefab).GetComponent<CommonMessage>();
        message.MsgTxt.text = msg;
        // Kept until OK is pressed; a null callback means OK only closes the box.
        message._callback = callback;
        if (!string.IsNullOrEmpty(title))
        {
            message.TitleTxt.text = title;
        }
        if (!string.IsNullOrEmpty(okText))
        {
            message.OkTxt.text = okText;
        }
        return message;
    }

    public void OnClickOk()
    {
        Destroy(gameObject);
        if (_callback != null)
        {
            _callback();
        }
    }
}
