using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Talk bubble of a guide: shows its lines one per click and calls the next action on the click
/// after the last one (on the first click when there are no lines).
/// </summary>
public class GuideMessage : MonoBehaviour
{
    public GameObject BgBlack;
    public Text TxTalk;

    private string[] _talks;
    private int _index;
    private Action _onNext;

    public static GameObject addObject(GameObject parent, string[] talks, Vector3 position, Action onNext)
    {
        var prefab = Resources.Load("GuideBook/Prefab/GuideMessage", typeof(GameObject)) as GameObject;
        var msg = Instantiate(prefab, parent.transform).GetComponent<GuideMessage>();
        msg.transform.localPosition = position;
        msg.Reset(talks, onNext);
        return msg.gameObject;
    }

    public void Reset(string[] talks, Action onNext)
    {
        _talks = talks ?? new string[0];
        _index = 0;
        _onNext = onNext;
        TxTalk.text = _talks.Length > 0 ? _talks[0] : string.Empty;
    }

    /// <summary>
    /// Bound to the bubble's button.
    /// </summary>
    public void OnClickNext()
    {
        if (_index + 1 < _talks.Length)
            TxTalk.text = _talks[++_index];
        else if (_onNext != null)
            _onNext();
    }
}
