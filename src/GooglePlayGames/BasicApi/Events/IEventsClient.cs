namespace GooglePlayGames.BasicApi.Events
{
    using System.Collections.Generic;
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    /// <summary>
    /// Reads and increments events for the current player. Results come only through callbacks, and
    /// with ReadCacheOrNetwork these may run twice. IncrementEvent takes a uint, which rules out
    /// negative steps; callers must still pass at least 1.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Used to retrieve all events for the current player.
        /// </summary>
        /// <param name="source">Source to use when retrieving events.</param>
        /// <param name="callback">Void method called when the request completes.</param>
        void FetchAllEvents(
            DataSource source,
            System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Used to retrieve a particular event for the current player.
        /// </summary>
        /// <param name="source">Source to use when retrieving event.</param>
        /// <param name="eventId">Event identifier for the event being retrieved.</param>
        /// <param name="callback">Void method called when the request completes.</param>
        void FetchEvent(
            DataSource source,
            string eventId,
            System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Used to increment an event by the player.
        /// </summary>
        /// <param name="eventId">
        /// Event identifier for the event being incremented.
        /// </param>
        /// <param name="stepsToIncrement">
        /// Positive number of events to increment.
        /// </param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
