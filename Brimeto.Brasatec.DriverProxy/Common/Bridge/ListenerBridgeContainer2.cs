/*
 * Bridges driver events of two argument kinds to .NET handlers through a single listener that is
 * created on demand. For either kind, Add creates and registers the listener on first use and then
 * combines the handler into the matching delegate. Remove strips the handler and unregisters the
 * listener once both delegates are null. Incoming events go through Enqueue, which stores them in
 * a per-kind blocking queue and schedules a thread-pool work item that takes one entry and calls
 * InvokeEvent, so handlers run on a pool thread rather than on the enqueuing thread. The Add,
 * Remove and GetListener paths share _listeners, which is also their lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    public class ListenerBridgeContainer2<TEventArgs1, TEventArgs2, TListener> : IEventInvokeQueue2<TEventArgs1, TEventArgs2>, IDisposable
        where TEventArgs1 : EventArgs
        where TEventArgs2: EventArgs
        where TListener : class,IListenerBridge2<TEventArgs1,TEventArgs2>
    {
        private readonly SensorBase _sensorBase;
        /// <summary>
        /// Holds zero or one listener, because InitializeListener adds only when the list is empty,
        /// so index 0 is always the listener in use.
        /// </summary>
        private readonly List<TListener> _listeners;
        private readonly Action<TListener> _addAction;
        private readonly Action<TListener> _removeAction;
        /// <summary>
        /// These locks serialize taking and invoking for each kind, so handlers of one kind never
        /// run concurrently, while the two kinds are dispatched independently.
        /// </summary>
        private object _enqueueLock = new object();
        private object _enqueueLock2 = new object();
        private bool isDisposed = false;
        /// <summary>
        /// These are the backing fields of the lazily created queues and are read through _queue
        /// and _queue2.
        /// </summary>
        private BlockingCollection<TEventArgs1> _queue1;
        private BlockingCollection<TEventArgs2> _queue3;

        public ListenerBridgeContainer2(SensorBase sensorBase, Action<TListener> addAction, Action<TListener> removeAction)
        {
            _sensorBase = sensorBase;
            _addAction = addAction;
            _removeAction = removeAction;
            _listeners = new List<TListener>();
        }
        private BlockingCollection<TEventArgs1> _queue
        {
            get
            {
                // CompareExchange stores the new collection only if the field is still null, so
                // threads racing on first access all return the same instance, and a losing
                // thread's collection is discarded.
                if (_queue1 is null)
                    Interlocked.CompareExchange(ref _queue1, new BlockingCollection<TEventArgs1>(new ConcurrentQueue<TEventArgs1>()), null);
                return _queue1;
            }
            set => _queue1 = value;
        }
        private BlockingCollection<TEventArgs2> _queue2
        {
            get
            {
                if (_queue3 is null)
                    Interlocked.CompareExchange(ref _queue3, new BlockingCollection<TEventArgs2>(new ConcurrentQueue<TEventArgs2>()), null);
                return _queue3;
            }
            set => _queue3 = value;
        }

        public void Enqueue(TEventArgs1 item)
        {
            try
            {
                // Each call adds one item and schedules one work item, and each work item takes
                // exactly one item, so queued entries and scheduled work stay paired.
                _queue.Add(item);

                //New Thread that anyway just operates on the queue to avoid deadlocks between driver thread and ui thread.
                //That can be avoid by concentrating to only operating the internal Queue for receiving events
                ThreadPool.QueueUserWorkItem((obj) =>
                {
                    // A queue that has been marked complete is skipped without taking anything.
                    if (_queue.IsCompleted)
                        return;
                    try
                    {
                        lock (_enqueueLock)
                        {
                            // Take blocks until an item is available; under the lock the oldest
                            // entry is taken, and its handlers finish before the next work item of
                            // this kind can proceed.
                            var eventArgs1 = _queue.Take();
                            InvokeEvent(eventArgs1);
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors raised after the queue was marked complete are dropped silently,
                        // while others are logged and end only this work item.
                        if (_queue.IsCompleted)
                            return;
                        _sensorBase.ErrorLog($"ListenerBridgeContainer<{typeof(TEventArgs1).FullName}, {typeof(TListener).FullName}>", e, "Error Accessing EventArgs Queue");
                    }

                });
            }
            catch (Exception e)
            {
                // If adding fails, no work item is scheduled, and the failure is both logged and
                // reported through the shared exception notifier.
                _sensorBase.ErrorLog($"EventHandler<{typeof(TEventArgs1).FullName}>", e, $"Adding {typeof(TEventArgs1).FullName} to Queue");
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this,e);
            }
        }

        /**
         * Invoke EventHandler of the Registered Listener in ListenerBridgeContainer
         * !!! Should only be called by Enqueue Method, once enqueued by Driver !!!!
         * Exceptions in callback of Listener shouldn't crash the driver
         */
        public void InvokeEvent(TEventArgs1 args)
        {
            try
            {
                // GetListener throws when no listener is registered, for example when items are
                // still queued after the last handler was removed; the catch below logs that
                // exception and the event is dropped.
                var listener = GetListener();
                if (listener is null)
                    return;
                // A null delegate means there is no handler of this kind, and the event is
                // ignored.
                var eh = listener.EventHandler1;
                eh?.Invoke(this, args);
            }
            catch (Exception e)
            {
                _sensorBase.ErrorLog($"EventHandler<{typeof(TEventArgs1).FullName}>", e,"{typeof(TEventArgs).FullName}");
            }
        }
        
        public void Enqueue(TEventArgs2 item)
        {
            try
            {
                // This follows the same one-item, one-work-item pairing as the first-kind Enqueue,
                // but uses the second queue and its own lock.
                _queue2.Add(item);

                //New Thread that anyway just operates on the queue to avoid deadlocks between driver thread and ui thread.
                //That can be avoid by concentrating to only operating the internal Queue for receiving events
                ThreadPool.QueueUserWorkItem((obj) =>
                {
                    if (_queue2.IsCompleted)
                        return;
                    try
                    {
                        lock (_enqueueLock2)
                        {
                            var eventArgs1 = _queue2.Take();
                            InvokeEvent(eventArgs1);
                        }
                    }
                    catch (Exception e)
                    {
                        if (_queue2.IsCompleted)
                            return;
                        _sensorBase.ErrorLog($"ListenerBridgeContainer<{typeof(TEventArgs2).FullName}, {typeof(TListener).FullName}>", e, "Error Accessing EventArgs Queue");
                    }

                });
            }
            catch (Exception e)
            {
                _sensorBase.ErrorLog($"EventHandler<{typeof(TEventArgs2).FullName}>", e, $"Adding {typeof(TEventArgs2).FullName} to Queue");
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this,e);
            }
        }

        /**
         * Invoke EventHandler of the Registered Listener in ListenerBridgeContainer
         * !!! Should only be called by Enqueue Method, once enqueued by Driver !!!!
         * Exceptions in callback of Listener shouldn't crash the driver
         */
        public void InvokeEvent(TEventArgs2 args)
        {
            try
            {
                var listener = GetListener();
                if (listener is null)
                    return;
                var eh = listener.EventHandler2;
                eh?.Invoke(this,args);
            }
            catch (Exception e)
            {
                _sensorBase.ErrorLog($"EventHandler<{typeof(TEventArgs2).FullName}>", e,"{typeof(TEventArgs).FullName}");
            }
        }


        /**
         * Adds a handler of the first event kind; the first handler of either kind registers the listener
         */
        public void Add(EventHandler<TEventArgs1> handler)
        {
            lock (_listeners)
            {
                TListener listener = InitializeListener();
                // Combining with a null delegate yields just the new handler, and adding the same
                // handler twice makes it run twice per event.
                listener.EventHandler1 = (EventHandler<TEventArgs1>)Delegate.Combine(listener.EventHandler1, handler);
            }
        }

        public void Add(EventHandler<TEventArgs2> handler)
        {
            lock (_listeners)
            {
                TListener listener = InitializeListener();
                listener.EventHandler2 = (EventHandler<TEventArgs2>)Delegate.Combine(listener.EventHandler2, handler);
            }
        }

        /**
         * Removes a handler; once neither kind has a handler the listener is unregistered
         */
        public void Remove(EventHandler<TEventArgs1> handler)
        {
            lock (_listeners)
            {
                if (_listeners.Count == 0) return;
                // Delegate.Remove drops the last occurrence of the handler and returns null once
                // none remain, which is the condition FinalizeListener checks.
                _listeners[0].EventHandler1 = (EventHandler<TEventArgs1>)Delegate.Remove(_listeners[0].EventHandler1, handler);
                FinalizeListener();
            }
        }

        public void Remove(EventHandler<TEventArgs2> handler)
        {
            lock (_listeners)
            {
                if (_listeners.Count == 0) return;
                _listeners[0].EventHandler2 = (EventHandler<TEventArgs2>)Delegate.Remove(_listeners[0].EventHandler2, handler);
                FinalizeListener();
            }
        }

        private TListener InitializeListener()
        {
            if (_listeners.Count == 0)
            {
                // Type.EmptyTypes looks up a public parameterless constructor; if there is none,
                // an ArgumentException is thrown before anything is added or registered.
                var constructor = typeof(TListener).GetConstructor(Type.EmptyTypes);
                if (constructor == null) throw new ArgumentException("Invalid Listener");
                var listener = (TListener)constructor.Invoke(new object[] { });
                // The listener receives this container as its event queue before it is registered
                // through the add action.
                listener.EventInvokeQueue = this;
                _listeners.Add(listener);
                _addAction(listener);
            }
            return _listeners[0];
        }

        /// <summary>
        /// Callers ensure the list is non-empty. For example, add A as a first-kind handler (the
        /// listener is created and registered), then add B as a second-kind handler. Removing A
        /// leaves B in EventHandler2, so the listener stays. Removing B leaves both delegates null,
        /// so the remove action runs and the list is emptied, and the next Add builds a fresh
        /// listener.
        /// </summary>
        private void FinalizeListener()
        {
            TListener listener = _listeners[0];
            if (listener.EventHandler1 != null || listener.EventHandler2 != null) return;
            _removeAction(listener);
            _listeners.Clear();
        }

        public SensorBase Sensor => _sensorBase;

        /**
         * Singleton 
         */
        public TListener GetListener()
        {
            // Returns the single listener; if none is registered it throws ArgumentException,
            // which InvokeEvent catches and logs.
            lock (_listeners)
            {
                if (_listeners.Count > 0)
                {
                    return _listeners[0];
                }
            }
            throw new ArgumentException("Invalid Listener");
        }

        public void Dispose()
        {
            if (!isDisposed)
            {
                // Clears both delegates and unregisters each listener, and the flag makes later
                // calls skip this block; the queues are left as they are.
                foreach (TListener container in _listeners)
                {
                    container.EventHandler1 = null;
                    container.EventHandler2 = null;
                    _removeAction(container);
                }
                _listeners.Clear();
                isDisposed = true;
            }
            GC.SuppressFinalize(this);
        }
    }
}
