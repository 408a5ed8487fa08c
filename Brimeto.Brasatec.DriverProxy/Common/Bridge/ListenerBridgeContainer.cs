using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
	/// <summary>
	/// Tries to encapsulate the <c>EventHandler</c> instance in a thread safe manner.
	/// Also, provides mechanism to handle the <see cref="System.EventArgs">EventArgs</see>
	/// in a seperate thread.
	/// </summary>
	public class ListenerBridgeContainer<TEventArgs, TListener> : IEventInvokeQueue<TEventArgs>, IDisposable where TListener : class, IListenerBridge<TEventArgs> where TEventArgs : EventArgs
	{
		private readonly Action<TListener> addAction;
		private readonly Action<TListener> removeAction;

		private BlockingCollection<TEventArgs> eventArgsQueue;

		private readonly SensorBase sensorBase;
		private readonly List<TListener> listenerInstances = new List<TListener>();

		private bool disposed;
		private Object eventQueueLockObject = new object ( );

		/// <summary>
		/// Gets or sets the EventArgs queue.
		/// </summary>
		/// <value>The EventArgs queue instance.</value>
		private BlockingCollection<TEventArgs> EventArgsQueue 
		{ 
			// The queue is created lazily, so after FinalizeResources sets it to null the next
			// Enqueue starts a new, uncompleted queue.
			get
			{
				var current = eventArgsQueue;
				if (current != null) { return current; }
				var created = new BlockingCollection<TEventArgs>(new ConcurrentQueue<TEventArgs>());
				return Interlocked.CompareExchange(ref eventArgsQueue, created, null) ?? created;
			}
			set { eventArgsQueue = value; } 
		}

		/// <summary>
		/// Gets the sensor.
		/// </summary>
		/// <value>The sensor.</value>
		public SensorBase Sensor { get { return sensorBase; } }

		/// <summary>
		/// Initializes a new ListenerBridgeContainer instance.
		/// </summary>
		/// <param name="sensorBase">sensor Base.</param>
		/// <param name="addAction">add T to Event delegate.</param>
		/// <param name="removeAction">Remove T from Event delegate.</param>
		public ListenerBridgeContainer(SensorBase sensorBase, Action<TListener> addAction
			, Action<TListener> removeAction)
		{
			this.addAction = addAction;
			this.removeAction = removeAction;
			this.sensorBase = sensorBase;
		}

		/// <summary>
		/// Enqueues the event args.
		/// </summary>
		/// <param name="item">EventArgs item.</param>
		public void Enqueue(TEventArgs item)
		{
			try
			{
				// The queue is captured here so the work item keeps draining this instance even if
				// EventArgsQueue is later set to null and a fresh queue is created on next access.
				var queue = EventArgsQueue;
				queue.Add(item);
				ThreadPool.QueueUserWorkItem(jd =>
					{
						// One work item is queued per added item, so each work item takes exactly
						// one item; once CompleteAdding has run and the queue is empty, the item
						// is skipped instead of blocking.
						if (!queue.IsCompleted)
						{
							try
							{
								// Holding this lock across Take and the handler call means
								// handlers run one at a time, even though several pool threads may
								// be waiting.
								lock (eventQueueLockObject)
								{
									this.InvokeEvent(queue.Take());
								}
							}
							catch (Exception ex)
							{
								// An exception raised because the queue was completed during
								// shutdown is not reported; only failures on a live queue are
								// logged and notified.
								if (!queue.IsCompleted)
								{
									this.Sensor.ErrorLog(string.Format("ListenerBridgeContainer<{0}, {1}>"
										, typeof(TEventArgs).FullName, typeof(TListener).FullName), ex
										, "Error Accessing EventArgs Queue");
									EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
								}
							}
						}
					});
			}
			catch (Exception ex)
			{
				this.Sensor.ErrorLog(string.Format("EventHandler<{0}>", typeof(TEventArgs).FullName)
					, ex, string.Format("Adding {0} to Queue", typeof(TEventArgs).FullName));
				EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
			}
		}

		/// <summary>
		/// Invokes the EventArgs through Listener instance.
		/// </summary>
		/// <param name="args">event args</param>
		public void InvokeEvent(TEventArgs args)
		{
			try
			{
				// GetListener throws when no listener is held; that exception is caught below,
				// logged and notified, and the event is dropped.
				var bridge = GetListener() as IListenerBridge<TEventArgs>;
				if (bridge == null) { return; }
				var eventHandler = bridge.EventHandler;
				if (eventHandler == null) { return; }
				eventHandler(this, args);
			}
			catch (Exception ex)
			{
				this.Sensor.ErrorLog(string.Format("EventHandler<{0}>", typeof(TEventArgs).FullName)
					, ex, string.Format("Triggering Event handler with {0}", typeof(TEventArgs).FullName));
				EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
			}
		}

		/// <summary>
		/// Adds an event handler. The first handler creates the listener and registers it with the
		/// driver.
		/// </summary>
		/// <param name="handler">event handler.</param>
		public void Add(EventHandler<TEventArgs> handler)
		{
			lock (listenerInstances)
			{
				InitializeListener();
				var listener = listenerInstances[0];
				listener.EventHandler = (EventHandler<TEventArgs>)Delegate.Combine(listener.EventHandler, handler);
			}
		}

		/// <summary>
		/// Removes an event handler. When the last handler is gone the listener is unregistered from
		/// the driver.
		/// </summary>
		/// <param name="handler">event handler.</param>
		public void Remove(EventHandler<TEventArgs> handler)
		{
			lock (listenerInstances)
			{
				if (listenerInstances.Count == 0) { return; }
				var listener = listenerInstances[0];
				listener.EventHandler = (EventHandler<TEventArgs>)Delegate.Remove(listener.EventHandler, handler);
				FinalizeResources();
			}
		}

		private void InitializeListener()
		{
			// Loops until one listener exists; in practice a single pass, since each pass adds one
			// instance.
			while (listenerInstances.Count == 0)
			{
				var constructor = typeof(TListener).GetConstructor(Type.EmptyTypes);
				// TListener must have a public parameterless constructor, otherwise this throws.
				if (constructor == null) { throw new ArgumentException("Invalid Listener"); }
				var newInstance = (TListener)constructor.Invoke(new object[] { });
				newInstance.EventInvokeQueue = this;
				listenerInstances.Add(newInstance);
				addAction( newInstance );
			}
		}

		private void FinalizeResources()
		{
			var loopCount = listenerInstances.Count;
			var iterator = 0;
			if (loopCount <= iterator) { return; }
			var eventHandler = listenerInstances[0].EventHandler;
			// The listener is only detached once its handler has been cleared; while a handler is
			// still set, nothing is released.
			if (eventHandler != null) { return; }
			removeAction(listenerInstances[0]);
			listenerInstances.Clear();
			// Completing the old queue lets pending work items see IsCompleted and stop once it is
			// drained.
			EventArgsQueue.CompleteAdding();
			EventArgsQueue = null;
		}

		/// <summary>
		/// Gets the listener instance.
		/// </summary>
		/// <value>The listener instance.</value>
		public TListener GetListener ( )
		{
			lock (listenerInstances)
			{
				if (listenerInstances.Count <= 0) { throw new ArgumentException("Invalid Listener"); }
				return listenerInstances [0];
			}
		}

		/// <summary>
		/// Dispose this instance.
		/// </summary>
		public void Dispose()
		{
			if (!disposed)
			{
				foreach (var listener in listenerInstances)
				{
					listener.EventHandler = null;
					removeAction(listener);
				}
				listenerInstances.Clear();
				disposed = true;
			}
			// Called on every Dispose, including repeated ones.
			GC.SuppressFinalize(this);
		}
	}
}
