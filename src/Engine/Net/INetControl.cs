using System.Collections;

namespace Engine.Net
{
    /// <summary>
    /// SendRequests returns an IEnumerator and is meant to be driven as a coroutine; an iterator
    /// implementation sends nothing until it is iterated.
    /// </summary>
    public interface INetControl
    {
        /// <summary>
        /// 傳送 request 陣列
        /// </summary>
        /// <param name="buffer"></param>
        IEnumerator SendRequests(RequestBuf buffer);

        /// <summary>
        /// 登入成功 設定 SessionID 以及 ServerSessionID
        /// </summary>
        void LoginSuccess(string ssid, string session);

        void Close();

        /// <summary>
        /// 緩加入成功時，確認服端與客端sessionID是一致，才能開始進行登入後的request
        /// </summary>
        bool IsReadyToSend();

        /// <summary>
        /// 連線成功
        /// </summary>
        /// <returns></returns>
        bool IsConnect();
    }
}
