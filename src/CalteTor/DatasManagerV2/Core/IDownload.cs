/*
 * Download state exposed as an IEnumerator so it can be yielded: URL, error, done flag, progress
 * and version.
 */
using System.Collections;

namespace CalteTor.DatasManagerV2.Core
{
    public interface IDownload : IEnumerator
    {
        string url { get; }
        string error { get; }
        bool isDone { get; }
        float progress { get; }
        int version { get; }
    }
}
