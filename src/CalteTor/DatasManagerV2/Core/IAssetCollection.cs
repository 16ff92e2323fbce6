/*
 * A downloadable collection with a coroutine to load its assets, and typed asset requests by name,
 * where the name defaults to null.
 */
using System.Collections;
using UnityEngine;

namespace CalteTor.DatasManagerV2.Core
{
    public interface IAssetCollection : IDownload
    {
        IEnumerator LoadAllAssetsAsync();
        IAssetRequest<TUnityAsset> GetAssetAsync<TUnityAsset>(string name = null)
            where TUnityAsset : Object;
    }
}
