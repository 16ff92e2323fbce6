/// <summary>
/// 活動行事曆
/// </summary>
public class ActivityCalendarV2
{
    /// <summary>
    /// PASSED is 0 and has no icon; the seasons with an icon start at 1.
    /// </summary>
    public enum Season
    {
        PASSED,
        BEYOND,
        EDEN,
        NOVIA
    }
}
