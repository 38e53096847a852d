namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Receives messages and disconnects from remote endpoints. When isReliableMessage is false,
    /// handlers must not rely on delivery or order.
    /// </summary>
    public interface IMessageListener
    {
        // Called when this device receives a message from the remote endpoint.
        // remoteEndpointId : Identifier for remote endpoint this
        //                    message was received from.
        // data : Content of the message.
        // isReliableMessage : Whether the message was reliably sent (
        //     delivery guaranteed and in order).
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        // Called when this device later loses its connection to a remote endpoint that it
        // previously had a connection to.
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
