/*
 * Capture mode, either file or stream, with -1 for unknown.
 */
namespace GooglePlayGames.BasicApi
{
    public enum VideoCaptureMode
    {
        Unknown = -1,
        File = 0,
        Stream = 1
    }
}
