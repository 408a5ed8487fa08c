/*
 * Wraps a callback in a QueueItem or CancelQueueItem and passes it to the QueueWorker's Standby or
 * Cancel, returning that call's string.
 */
using System;
using Melvovex.Control;

namespace G3DTools.Sensor
{
    public static class Extensions
    {
        public static string Enqueue(this QueueWorker qw, Action<string> action, bool isBegin = false)
        {
            return qw.Standby(new QueueItem(action, isBegin));
        }

        public static string EnqueueCancel(this QueueWorker qw, Action<string> action)
        {
            return qw.Cancel(new CancelQueueItem(action));
        }
    }
}
