namespace Engine.Net
{
    /// <summary>
    /// OPEN is 0, so an unset event value reads as OPEN.
    /// </summary>
    public enum NetMaskEventType
    {
        /// <summary>
        /// 遮罩打開
        /// </summary>
        OPEN,
        /// <summary>
        /// 遮罩關閉
        /// </summary>
        CLOSE
    }
}
