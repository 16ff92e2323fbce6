using PlayGamesCommonStatus = GooglePlayGames.BasicApi.ResponseStatus;
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// ResponseStatus is aliased here as PlayGamesCommonStatus for both fetch callbacks.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events this player can see.
        /// </summary>
        /// <param name="source">Controls whether the cache is read.</param>
        /// <param name="callback">Callback for the results of the fetch operation.</param>
        void FetchAllEvents(DataSource source,
                                   Action<PlayGamesCommonStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches the event with the given id.
        /// </summary>
        /// <param name="source">Controls whether the cache is read.</param>
        /// <param name="eventId">Event id.</param>
        /// <param name="callback">Callback for the results of the fetch operation.</param>
        void FetchEvent(DataSource source, string eventId,
                               Action<PlayGamesCommonStatus, IEvent> callback);

        /// <summary>
        /// Increments the event by the specified amount on the server.
        /// No feedback is provided to the user about this operation, and it will not be reflected
        /// in any event objects stored on device until the next time the data is pulled from the server.
        /// </summary>
        /// <param name="eventId">Event id.</param>
        /// <param name="stepsToIncrement">Number of steps to increment the event by.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
