/*
 * Stores one combined delegate per event type, so each Dispatch of a type runs every callback
 * added for it, in the order they were added.
 */
using System;
using System.Collections.Generic;

namespace Common.Data
{
    /// <summary>
    /// Callbacks of a data class by event type; Dispatch calls those added for its type.
    /// </summary>
    public class DataEvent<T>
    {
        private readonly Dictionary<T, Action<object[]>> _callbacks = new Dictionary<T, Action<object[]>>();

        public void AddCallback(T type, Action<object[]> callback)
        {
            Action<object[]> now;
            _callbacks.TryGetValue(type, out now);
            // A missing type leaves now null, and null plus callback gives the callback alone.
            _callbacks[type] = now + callback;
        }

        public void RemoveCallback(T type, Action<object[]> callback)
        {
            Action<object[]> now;
            if (_callbacks.TryGetValue(type, out now))
            {
                // Removing the last callback stores null, which Dispatch skips.
                _callbacks[type] = now - callback;
            }
        }

        public void Dispatch(T type, params object[] param)
        {
            Action<object[]> now;
            if (_callbacks.TryGetValue(type, out now) && now != null)
            {
                now(param);
            }
        }
    }
}
