/*
 * An internal, disposable extension of the asset collection. It reports its source, returns an
 * asset directly by type and optional name, and enumerates its alive assets.
 */
using System.Collections.Generic;
using CalteTor.DatasManagerV2.Core;
using UnityEngine;
using System;
using Object = UnityEngine.Object;

namespace CalteTor.DatasManagerV2.Internal
{
    internal interface IInternalAssetCollection : IAssetCollection, IDisposable
    {
        AssetsFrom From { get; }

        TUnityAsset GetAsset<TUnityAsset>(string name = null)
            where TUnityAsset : Object;
        IEnumerable<Object> GetAliveAssets();
    }
}
