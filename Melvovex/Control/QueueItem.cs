/*
 * Holds a callback that takes a string, a wait flag that is fixed at construction and defaults to
 * false, and an Id that only this assembly can set.
 */
using System;

namespace Melvovex.Control
{
    public class QueueItem
    {
        public bool IsWait { get; private set; }
        public Action<string> Action { get; private set; }
        public string Id { get; internal set; }

        public QueueItem(Action<string> action) : this(action, false) { }

        public QueueItem(Action<string> action, bool isWait)
        {
            Action = action;
            IsWait = isWait;
        }
    }
}
