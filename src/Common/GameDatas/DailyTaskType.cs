/*
 * Daily task categories numbered 0 to 5, with ALL at 0 ahead of the specific kinds.
 */
namespace Common.GameDatas
{
    public enum DailyTaskType
    {
        ALL			= 0,
        Daily		= 1,
        Activity	= 2,
        Weekly		= 3,
        Month		= 4,
        Permanent	= 5,
    }
}
