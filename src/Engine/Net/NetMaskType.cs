namespace Engine.Net
{
    /// <summary>
    /// NONE is 0, the default, so an unset mask value means NONE.
    /// </summary>
    public enum NetMaskType
    {
        /// <summary>
        /// 無
        /// </summary>
        NONE    = 0,
        /// <summary>
        /// 第一種Mask
        /// </summary>
        TYPE_1  = 1,
        /// <summary>
        /// 第二種Mask
        /// </summary>
        TYPE_2  = 2
    }
}
