namespace Engine.Loader
{
    /// <summary>
    /// WWW請求狀態
    /// </summary>
    public enum WWWRequestState
    {
        /// <summary>
        /// 等待開始載入
        /// </summary>
        Ready,
        /// <summary>
        /// 下載中
        /// </summary>
        Run,
        /// <summary>
        /// 下載成功
        /// </summary>
        Complete,
        /// <summary>
        /// 下載超時
        /// </summary>
        Timeout,
        /// <summary>
        /// 下載失敗
        /// </summary>
        Error,
    }
}
