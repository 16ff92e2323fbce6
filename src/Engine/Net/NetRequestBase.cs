/*
 * Checks the reply for one request and keeps its status and result: SetResultData sorts a reply
 * into an error type or a correct answer, which IsResultCorrect then reports.
 */
using UnityEngine;

namespace Engine.Net
{
    /// <summary>
    /// A numbered request: the reply {"status", "result"} is checked by IsResultCorrect, which
    /// reports a null, undecodable or status-less reply as its NetConnectErrorType.
    /// </summary>
    public abstract class NetRequestBase : INetRequest
    {
        private bool _correct;

        public NetConnectErrorType ErrorType { get; private set; }
        public int Status { get; private set; }
        public Json Result { get; private set; }

        public abstract int GetRequestId();

        public abstract Json GetRequestPacketProtocol();

        public void SetResultData(Json result)
        {
            // Cleared on every call, while Status and Result keep their earlier values when the
            // new reply fails the checks.
            _correct = false;
            if (result == null)
            {
                ErrorType = NetConnectErrorType.RESULT_IS_NULL;
            }
            else if (!result.IsObject)
            {
                // Example: raw non-JSON text, which arrives wrapped as a JSON string, lands here.
                ErrorType = NetConnectErrorType.RESULT_JSON_DECODE_ERROR;
            }
            else if (result["status"] == null)
            {
                ErrorType = NetConnectErrorType.NO_STATUS;
            }
            else
            {
                _correct = true;
                Status = (int)result["status"];
                // Null when the reply has no "result" key, so {"status":0} counts as correct with
                // a null Result.
                Result = result["result"];
            }
            if (!_correct)
            {
                Debug.LogWarning("RID " + GetRequestId() + ": " + ErrorType);
            }
        }

        public bool IsResultCorrect()
        {
            return _correct;
        }

        public Json GetDebugData()
        {
            return GetRequestPacketProtocol();
        }
    }
}
