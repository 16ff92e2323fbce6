namespace Engine.IAP
{
    /// <summary>
    /// 交易驗證狀態
    /// </summary>
    public enum TransactionVerifyState
    {
        /// <summary>
        /// 等待驗證
        /// </summary>
        WAITTING,
        /// <summary>
        /// 驗證成功
        /// </summary>
        SUCCESS,
        /// <summary>
        /// 驗證失敗
        /// </summary>
        FAIL,
        /// <summary>
        /// 商品已經發送
        /// </summary>
        PRODUCT_ALREADY_DELIVER,
    }
}
