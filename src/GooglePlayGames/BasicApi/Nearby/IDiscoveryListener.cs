namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Receives discovery events. The id given to OnEndpointLost is that of an endpoint found
    /// earlier.
    /// </summary>
    public interface IDiscoveryListener
    {
        // Called when a remote endpoint is discovered.
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        // Called when this device later loses its connection to a previously discovered endpoint.
        void OnEndpointLost(string lostEndpointId);
    }
}
