/*
 * A disposable download that, on top of the IDownload state, exposes its payload as an asset
 * bundle, audio clip, bytes, text or textures, with response headers and byte counts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CalteTor.DatasManagerV2.Core
{
    public interface IWWW : IDownload, IDisposable
    {
        AssetBundle assetBundle { get; }
        AudioClip audioClip { get; }
        byte[] bytes { get; }
        int bytesDownloaded { get; }
        Dictionary<string,string> responseHeaders { get; }
        int size { get; }
        string text { get; }
        Texture2D texture { get; }
        Texture2D textureNonReadable { get; }
    }
}
