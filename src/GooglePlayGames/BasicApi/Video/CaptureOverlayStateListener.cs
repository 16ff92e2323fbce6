/*
 * Listener given the new state whenever the video capture overlay changes.
 */
namespace GooglePlayGames.BasicApi.Video {
    public interface CaptureOverlayStateListener {
        void OnCaptureOverlayStateChanged(VideoCaptureOverlayState overlayState);
    }
}
