/*
 * Video capture client. Its three queries answer through callbacks that carry a ResponseStatus,
 * while IsCaptureSupported returns its answer directly. An overlay state listener can be
 * registered and later unregistered.
 */
using System;

namespace GooglePlayGames.BasicApi.Video {

    public interface IVideoClient {
        void GetCaptureCapabilities(Action<ResponseStatus, VideoCapabilities> callback);
        void ShowCaptureOverlay();
        void GetCaptureState(Action<ResponseStatus, VideoCaptureState> callback);
        void IsCaptureAvailable(VideoCaptureMode captureMode, Action<ResponseStatus, bool> callback);
        bool IsCaptureSupported();
        void RegisterCaptureOverlayStateChangedListener(
            CaptureOverlayStateListener listener);
        /// <summary>
        /// Takes no listener argument, unlike the register call.
        /// </summary>
        void UnregisterCaptureOverlayStateChangedListener();
    }
}
