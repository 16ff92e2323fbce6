namespace Common.GameDatas
{
    /// <summary>
    /// Values start at 1, so an unset field (0) matches no status.
    /// </summary>
    public enum DailyTaskStatus
    {
        Receive = 1, // 可領取
        Ing = 2, // 進行中
        Clear = 3, // 已完成
    }
}
