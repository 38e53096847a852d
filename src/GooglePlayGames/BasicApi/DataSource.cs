namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Chooses freshness or speed for reads of events and saved games.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Used when you want to get the latest data from the Games server. This should be
        /// called whenever the list or state of events may have changed by another device,
        /// and when accurate information is desired.
        /// </summary>
        ReadNetworkOnly = 1,

        /// <summary>
        /// <para>Used when fast results are more important than getting the latest data from
        /// the Games server.</para>
        ///
        /// <para>Callbacks using <see cref="ReadCacheOrNetwork"/> may be called up
        /// to twice. The first time the callback is called it will try to use cached
        /// data. If there is no cached data and the device is online, the callback
        /// will be made when the network request returns. If, however, there is cached
        /// data on the device it will be used to make this first callback. Many games call
        /// events on every view they display because caching guarantees that any updates
        /// made by this or other devices will be available when the view is displayed. If
        /// the first call returned updated data then the second call will return the same
        /// data.</para>
        ///
        /// <para>If your event calls <see cref="IEventsClient.FetchAllEvents"/> in its
        /// onStart() or onResume() method, it should still display any results it receives
        /// in the onActivityResult(int listEvents, ...) method. This is true even when
        /// the data was cached. One way to do this would be to refactor your data
        /// display logic into a static method which is called from both locations.</para>
        /// </summary>
        ReadCacheOrNetwork = 0
    }
}
