using UnityEngine;

/// <summary>
/// A ScrollRectV2 whose cell prefab is loaded from Resources at prefabPath.
/// </summary>
public class ScrollRectV2_Resource : ScrollRectV2
{
    public string prefabPath;

    protected override GameObject CellPrefab
    {
        get { return prefab ?? (prefab = Resources.Load(prefabPath, typeof(GameObject)) as GameObject); }
    }
}
