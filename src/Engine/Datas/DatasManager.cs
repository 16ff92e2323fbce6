using System;
using System.Collections;
using UnityEngine;

namespace Engine.Datas
{
    /// <summary>
    /// Loads requested assets from the project's Resources (AssetsFrom.Resources); the bundle version
    /// is not checked there.
    /// </summary>
    public static class DatasManager
    {
        public static IEnumerator Load(GameObjBundleRequest request, Action<GameObjBundleRequest> onComplete)
        {
            // An async request returns its asset one frame later.
            if (request.IsAsyncRes)
                yield return null;
            request.MainData = Resources.Load(request.Path, typeof(GameObject));
            if (onComplete != null)
                onComplete(request);
        }
    }
}
