using System;
using System.Collections;
using UnityEngine;


public static class GameObjectExtension
{
    /// <summary>
    /// Instantiates the prefab under parent and returns the copy.
    /// </summary>
    public static GameObject ExAddChild(this GameObject parent, GameObject prefab)
    {
        return UnityEngine.Object.Instantiate(prefab, parent.transform, false);
    }

    /// <summary>
    /// Adds the copy at the next frame, then hands it to callback.
    /// </summary>
    public static void ExAddChildAsync(this GameObject parent, GameObject prefab, Action<GameObject> callback)
    {
        CoroutineV2.StartCoroutine(addChildAsync(parent, prefab, callback));
    }

    static IEnumerator addChildAsync(GameObject parent, GameObject prefab, Action<GameObject> callback)
    {
        yield return null;
        GameObject go = parent.ExAddChild(prefab);
        if (callback != null)
        {
            callback(go);
        }
    }

    public static void ExRemoveAllChildren(this GameObject parent)
    {
        foreach (Transform child in parent.transform)
        {
            UnityEngine.Object.Destroy(child.gameObject);
        }
    }
}
