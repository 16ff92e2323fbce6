using System.Collections;
using UnityEngine;

/// <summary>
/// A panel shown for a UIRequest on the current canvas; Close ends the request and removes the
/// panel.
/// </summary>
public abstract class UIPanel : MonoBehaviour
{
    protected UIRequest _request;

    public static UIPanel Show(UIRequest request)
    {
        GameObject prefab = Resources.Load(request.Path, typeof(GameObject)) as GameObject;
        UIPanel panel = MainControl.NowCanvas.ExAddChild(prefab).GetComponent<UIPanel>();
        panel._request = request;
        request.IsClosed = false;
        panel.StartCoroutine(panel.ImplementReadyShow(request.ShowData));
        return panel;
    }

    protected abstract IEnumerator ImplementReadyShow(params object[] showData);

    public void Close()
    {
        _request.IsClosed = true;
        Destroy(gameObject);
    }
}
