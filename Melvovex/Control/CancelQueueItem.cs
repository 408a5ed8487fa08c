/*
 * Holds a callback that takes a string, plus an Id that only this assembly can set.
 */
using System;

namespace Melvovex.Control
{
    public class CancelQueueItem
    {
        public Action<string> Action { get; private set; }
        public string Id { get; internal set; }

        public CancelQueueItem(Action<string> action)
        {
            Action = action;
        }
    }
}
