namespace Engine.Net
{
    /// <summary>
    /// Implicit values, RESULT_IS_NULL 0 to ERROR_TYPE_STRINGIFY 5; an unset field reads as
    /// RESULT_IS_NULL, which is itself an error.
    /// </summary>
    public enum NetConnectErrorType
    {
        /// <summary>
        /// Server回傳訊息是null
        /// </summary>
        RESULT_IS_NULL,
        /// <summary>
        /// 回傳Json解析失敗
        /// </summary>
        RESULT_JSON_DECODE_ERROR,
        /// <summary>
        /// 回傳訊息但沒有Cmd or status
        /// </summary>
        NO_STATUS,
        /// <summary>
        /// 回傳訊息內容發生call exception 的 error
        /// </summary>
        EXCEPTION_STATUS,
        /// <summary>
        /// 回傳status內包含 type = cmd or json 的 error
        /// </summary>
        ERROR_TYPE_CMD_STATUS,
        /// <summary>
        /// 回傳訊息失敗
        /// </summary>
        ERROR_TYPE_STRINGIFY
    }
}
