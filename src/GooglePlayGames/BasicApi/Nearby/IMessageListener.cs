/*
 * Listener for nearby messages, which receives the sender id, the raw bytes and a reliability
 * flag, and is also told when a remote endpoint disconnects.
 */
namespace GooglePlayGames.BasicApi.Nearby {
    public interface IMessageListener {
        void OnMessageReceived(string remoteEndpointId, byte[] data,
            bool isReliableMessage);
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
