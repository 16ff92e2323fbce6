namespace Engine.Net
{
    /// <summary>
    /// Each request supplies its id, the outgoing Json and debug data, and receives the server
    /// reply through SetResultData.
    /// </summary>
    public interface INetRequest
    {
        /// <summary>
        /// 請求 ID internal
        /// </summary>
        /// <returns></returns>
        int GetRequestId();
        /// <summary>
        /// 需傳送的資料
        /// </summary>
        /// <returns></returns>
        Json GetRequestPacketProtocol();

        /// <summary>
        /// 資料處理
        /// </summary>
        void SetResultData(Json result);

        /// <summary>
        /// 雙端除錯 比對使用
        /// </summary>
        /// <returns></returns>
        Json GetDebugData();
    }
}
