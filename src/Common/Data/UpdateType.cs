namespace Common.Data
{
    /// <summary>
    /// 更新種類
    /// </summary>
    public enum UpdateType
    {
        /// <summary>
        /// 更新地圖
        /// </summary>
        MAP = 1,
        /// <summary>
        /// 開啟迷霧
        /// </summary>
        OPEN_MIST
    }
}
