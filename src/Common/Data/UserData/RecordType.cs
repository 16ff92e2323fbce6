namespace Common.Data.UserData
{
    /// <summary>
    /// 玩家紀錄種類
    /// </summary>
    public enum RecordType
    {
        /// <summary>
        /// 看過的劇情
        /// </summary>
        STORY
    }
}
