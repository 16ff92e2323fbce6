namespace Engine.IAP
{
    /// <summary>
    /// 支付回調事件類型
    /// </summary>
    public enum BillingEventType
    {
        /// <summary>
        /// 不支持IAP
        /// </summary>
        NOT_SUPPORT = 2,
    }
}
