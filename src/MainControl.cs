using Common.Settings;
using UnityEngine;
using Engine.Net;

/// <summary>
/// The start: sits on the root canvas object; Awake makes it the instance and that canvas the
/// current one, and loads the tables afresh from the shipped data.
/// </summary>
public class MainControl : MonoBehaviour
{
    public static MainControl Instance { get; private set; }
    /// <summary> The canvas that screens are added to. </summary>
    public static GameObject NowCanvas { get; set; }

    public GameObject LoadingResMask;
    public SourceManager SourceManager;
    /// <summary> The game server's address (a setting of the start object; the host may change it). </summary>
    public string ServerPath;

    void Awake()
    {
        Instance = this;
        NowCanvas = gameObject;
        PBSettingsV3.Reset();
        NetManager.Init(NetMode.Version1, () => ServerPath);
    }

    public void ShowLoadingResMask()
    {
        LoadingResMask.SetActive(true);
        LoadingResMask.transform.SetAsLastSibling();
    }

    public void HideLoadingResMask()
    {
        LoadingResMask.SetActive(false);
    }
}
