namespace Common.Data
{
    /// <summary>
    /// Receive is the only member and is 0, the same as an unset value.
    /// </summary>
    public enum UpdateMarqueeType
    {
        /// <summary>
        /// 收到更新
        /// </summary>
        Receive
    }
}
