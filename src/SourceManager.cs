using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared art settings that the screens draw from (MainControl.Instance.SourceManager).
/// </summary>
public class SourceManager : ScriptableObject
{
    public BreakAwakeStoneIconSetting BreakAwakeStoneIconSetting;
}

/// <summary>
/// The awake stone icons: a lit stone's look by order (1 first), and the unlit background.
/// </summary>
[Serializable]
public class BreakAwakeStoneIconSetting
{
    public Sprite[] AwakeIcons;
    public Sprite BgIcon;

    public void AwakeSet(Image image, int order, bool isNativeSize)
    {
        image.ExSetSprite(AwakeIcons[order - 1], isNativeSize);
    }

    public void BgSet(Image image, bool isNativeSize)
    {
        image.ExSetSprite(BgIcon, isNativeSize);
    }
}
