/*
 * Popup placement values that match the Android Gravity constants. TOP is written in hex as 0x30,
 * which is 48.
 */
namespace GooglePlayGames.BasicApi
{
    public enum Gravity
    {
        TOP = 0x30,
        BOTTOM = 80,
        LEFT = 3,
        RIGHT = 5,
        CENTER_HORIZONTAL = 1
    }
}
