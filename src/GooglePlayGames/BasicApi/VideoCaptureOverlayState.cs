/*
 * Overlay states Shown, Started, Stopped and Dismissed numbered 1 to 4, with -1 for unknown.
 */
namespace GooglePlayGames.BasicApi
{
    public enum VideoCaptureOverlayState
    {
        Unknown = -1,
        Shown = 1,
        Started = 2,
        Stopped = 3,
        Dismissed = 4
    }
}
