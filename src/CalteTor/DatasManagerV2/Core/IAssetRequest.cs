/*
 * A download that carries one typed Unity asset, its name and a flag saying whether the asset is
 * present.
 */
using UnityEngine;

namespace CalteTor.DatasManagerV2.Core
{
    public interface IAssetRequest<TUnityAsset> : IDownload
        where TUnityAsset : Object
    {
        bool hasAsset { get; }
        string name { get; }
        TUnityAsset asset { get; }
    }
}
