/*
 * Tracks the request/event traffic of one device on a shared client, identified by its bus
 * address. Initialize binds the handler to the client and subscribes OnHandleDeviceEvent, which
 * drops events for other addresses, tallies the rest per command handle in _eventHolderDict,
 * pulses _eventRecievedHandle and re-raises them as FiEvent. SendRequest and SendEvent reject
 * reserved handles and clear any stale tally for the handle before sending. WaitForEvent reserves
 * the handle, polls the tally under the dictionary lock and sleeps on the shared pulse until the
 * count or timeout is reached. The WaitForFiEvent family instead attaches a temporary FiEvent
 * handler and waits on a private wait handle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Brimeto.Core;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper
{
	internal abstract partial class DeviceHandlerBase : IXnpDeviceHandler
	{
		protected IXnpClientInternal _xnpClient;

		public string Name { get; private set; }
		public byte ActorType { get; private set; }
		public ushort Address { get; private set; }
		public uint SerialNumber { get; protected set; }

		/// <summary>
		/// Not synchronized by itself; every access goes through a lock on this instance.
		/// </summary>
		private readonly HandleId _handleIdMgr = new HandleId();

		/// <summary>
		/// Shared by all handles, so any incoming event wakes every waiter, which then rechecks its
		/// own tally.
		/// </summary>
		private readonly AutoResetEvent _eventRecievedHandle = new AutoResetEvent(false);

		/// <summary>
		/// Keyed by the low byte of the event's command handle; guarded by locking the dictionary
		/// itself.
		/// </summary>
		private readonly Dictionary<byte, EventHolder> _eventHolderDict = new Dictionary<byte, EventHolder>(255);

		internal class HandleId
		{
			private readonly List<byte> _handleIds = new List<byte>();

			private const int MaxHandlesAllowed = 1;

			private byte _currentHandleId;

			/// <summary>
			/// Increments with byte wrap-around and skips reserved ids; with current 255 and 0
			/// reserved, the result is 1.
			/// </summary>
			public byte GetNext()
			{
				do
				{
					_currentHandleId++;
				} while (_handleIds.Contains(_currentHandleId));
				return _currentHandleId;
			}

			public bool ReserveHandleId(byte handleId)
			{
				// At most one id can be reserved at a time, so a second reservation throws even
				// when it names the same id.
				if (_handleIds.Count >= MaxHandlesAllowed)
				{
					throw new Exception(string.Format("Trying to reserve more handle id:s than the allowed {0}", MaxHandlesAllowed));
				}
				if (!_handleIds.Contains(handleId))
				{
					_handleIds.Add(handleId);
				}
				return _handleIds.Contains(handleId);
			}

			/// <summary>
			/// Removes every copy of the id; freeing an id that was never reserved also returns
			/// true.
			/// </summary>
			public bool FreeHandleId(byte handleId)
			{
				while (_handleIds.Contains(handleId))
				{
					_handleIds.Remove(handleId);
				}
				return !_handleIds.Contains(handleId);
			}

			public bool HandleIdIsReserved(byte handleId)
			{
				return _handleIds.Contains(handleId);
			}
		}

		protected DeviceHandlerBase()
		{
		}

		protected DeviceHandlerBase(IXnpClientInternal xnpClient, byte actorType, ushort address, uint serialNumber, string name)
		{
			Initialize(xnpClient, actorType, address, serialNumber, name);
		}

		internal void Initialize(IXnpClientInternal xnpClient, byte actorType, ushort address, uint serialNumber, string name)
		{
			_xnpClient = xnpClient;
			ActorType = actorType;
			Name = name;
			Address = address;
			SerialNumber = serialNumber;
			// Each call adds another subscription; the parameterless constructor leaves the
			// handler unbound until this is called.
			_xnpClient.DeviceEvent += OnHandleDeviceEvent;
		}
		
		public virtual IRequestInfo SendRequest<TResponse>(IRequestData requestData, out TResponse responseData)
			where TResponse : class, IResponseData
		{
			return SendRequest(GetNextHandleId(), requestData, out responseData);
		}

		/// <summary>
		/// The cast yields null when the response is not a TResponse, while the request info is
		/// still returned.
		/// </summary>
		public virtual IRequestInfo SendRequest<TResponse>(byte handleId, IRequestData requestData, out TResponse responseData)
			where TResponse : class, IResponseData
		{
			IResponseData responseDataInterface;
			IRequestInfo requestInfo = SendRequest(handleId, requestData, out responseDataInterface);
			responseData = responseDataInterface as TResponse;
			return requestInfo;
		}

		private IRequestInfo SendRequest(byte handleId, IRequestData requestData, out IResponseData responseData)
		{
			responseData = null;
			IRequestInfo requestInfo;
			try
			{
				// A reserved handle belongs to a running WaitForEvent, whose tally must not be
				// disturbed.
				if (HandleIdIsReserved(handleId))
				{
					requestInfo = new
					              RequestInfo(RequestStatus.ReservedHandleIdUsed,
					                          new GenericError(1, "Trying to send request with a reserved handle!"));
				}
				else
				{
					var events = _eventHolderDict;
					lock (events)
					{
						// Dropping the old holder ensures events from an earlier use of this
						// handle cannot satisfy a later wait.
						if (_eventHolderDict.ContainsKey(handleId))
						{
							_eventHolderDict.Remove(handleId);
						}
					}
					requestInfo = _xnpClient.SendRequest(requestData, handleId, Address, out responseData);
				}
			}
			catch (Exception e)
			{
				// Any exception from the client is reported as a receive timeout carrying the
				// exception message.
				requestInfo =
					new RequestInfo(RequestStatus.TimeoutRecievingEvent, new GenericError(1, e.Message));
			}
			return requestInfo;
		}

		public virtual IRequestInfo SendEvent(IEventData eventData)
		{
			return SendEvent(GetNextHandleId(), eventData);
		}

		public virtual IRequestInfo SendEvent(byte handleId, IEventData eventData)
		{
			IRequestInfo requestInfo;
			try
			{
				if (HandleIdIsReserved(handleId))
				{
					requestInfo =
						new
						RequestInfo(RequestStatus.ReservedHandleIdUsed,
						            new GenericError(1,
						                             "Trying to send event with a reserved handle!"));
				}
				else
				{
					var events = _eventHolderDict;
                    lock (events)
                    {
						if (_eventHolderDict.ContainsKey(handleId))
						{
							_eventHolderDict.Remove(handleId);
						}
					}
					requestInfo = _xnpClient.SendEvent(eventData, handleId, Address);
				}
			}
			catch (Exception e)
			{
				requestInfo = new RequestInfo(RequestStatus.TimeoutRecievingEvent, new GenericError(1, e.Message));
			}
			return requestInfo;
		}

		public virtual IRequestInfo WaitForEvent(byte handleId, int timeout, out IEventData eventData)
		{
			return WaitForEvent(handleId, 1, timeout, out eventData, null);
		}

		public virtual IRequestInfo WaitForEvent(byte handleId, int count, int timeout,
		                                         out IEventData eventData)
		{
			return WaitForEvent(handleId, count, timeout, out eventData, null);
		}

		/// <summary>
		/// Completes when the tally for handleId reaches count, when the callback reports via
		/// timerNeedsReset=false that it is done, or when timeout milliseconds pass without
		/// reaching either.
		/// </summary>
		public virtual IRequestInfo WaitForEvent(byte handleId, int count, int timeout,
		                                         out IEventData eventData, EventReceivedCallback eventReceivedCallback)
		{
			IRequestInfo result;
			// Starts true so that, with no callback, only reaching count ends the wait
			// successfully.
			bool timerNeedsReset = true;
			int previousCount = 0;
			eventData = null;
			Stopwatch elapsed = new Stopwatch();
			elapsed.Start();

			// Throws if another wait holds a reservation, before the try block, so nothing is
			// freed in that case.
			ReserveHandleId(handleId);
			try
			{
			while (true)
			{
				var eventHolder = _eventHolderDict;
				lock (eventHolder)
				{
					if (_eventHolderDict.ContainsKey(handleId))
					{
						EventHolder holder = _eventHolderDict[handleId];

						// A shrinking count means the holder was replaced, as SendRequest or
						// SendEvent do, mid-wait.
						if (holder.Count < previousCount)
						{
							result = new RequestInfo(RequestStatus.DeviceNotPresent, new GenericError(0, "eventHolder.Count is corrupt"));
							break;
						}

						previousCount = holder.Count;

						// The callback sees only partial progress; each time it asks for a reset
						// the full timeout restarts.
						if (eventReceivedCallback != null && holder.Count < count)
						{
							eventReceivedCallback(holder.Count, holder.Data, out timerNeedsReset);
							if(timerNeedsReset)
							{
								elapsed.Reset();
								elapsed.Start();
							}
						}

						if (!timerNeedsReset || holder.Count >= count)
						{
							eventData = holder.Data;
							result = new RequestInfo(RequestStatus.Ok, null, handleId);
							break;
						}
					}
				}

				// Timeout 1000 with 400 ms elapsed waits 600 ms; a negative timeout such as -1
				// yields 0 and ends after the first check.
				int waitMs = Math.Max(0, timeout - (int)elapsed.ElapsedMilliseconds);

				if (waitMs <= 0 || !_eventRecievedHandle.WaitOne(waitMs))
				{
					result = new RequestInfo(RequestStatus.TimeoutRecievingEvent, new
					                                                              	GenericError(2, "Timeout waiting for event"), handleId);
					break;
				}

				_eventRecievedHandle.Reset();
			}
			}
			finally
			{
				// Runs on every exit path so the single reservation slot is released.
				FreeHandleId(handleId);
			}

			return result;
		}

		public virtual byte GetNextHandleId()
		{
			byte retVal;
			var handleId = _handleIdMgr;
			// Serializes handle generation across threads sharing this handler.
			lock (handleId)
			{
				retVal = _handleIdMgr.GetNext();
			}
			return retVal;
		}
		
		/// <summary>
		/// Matches the exact runtime type only, not subclasses; returns default(TEvent) on timeout.
		/// </summary>
		public virtual TEvent WaitForFiEvent<TEvent>(int timeout)
		{
			TEvent result = default(TEvent);
			var triggerEvent = new AutoResetEvent(false);

			// Runs on the client's event thread; the captured result is read after the wait
			// returns.
			XnpFiEventHandler fiHandler = (sender, fi, data) =>
							   {
								   if (data.GetType() == typeof(TEvent))
								   {
									   result = (TEvent)data;
									   triggerEvent.Set();
								   }
							   };

			FiEvent += fiHandler;

			WaitForFiEvent(triggerEvent, timeout);

			FiEvent -= fiHandler;

			return result;
		}

		/// <summary>
		/// On success the info carries the matching event's command handle truncated to a byte; on
		/// timeout the wait's error replaces it.
		/// </summary>
		public virtual IRequestInfo WaitForFiEventNoData<TEvent>(int timeout)
		{
			IRequestInfo requestInfo = new RequestInfo(RequestStatus.Ok);

			var triggerEvent = new AutoResetEvent(false);

			XnpFiEventHandler fiHandler =
				(sender, fi, data) =>
					{
						if (data.GetType() == typeof (TEvent))
						{
							requestInfo = new RequestInfo(RequestStatus.Ok, null, (byte) fi.CommandHandle);
							triggerEvent.Set();
						}
					};

			FiEvent += fiHandler;

			IRequestInfo waitResult = WaitForFiEvent(triggerEvent, timeout);
			if (!waitResult.IsOk)
				requestInfo = waitResult;

			FiEvent -= fiHandler;

			return requestInfo;
		}

		/// <summary>
		/// Combines both forms: returns the status with the handle and outputs the event, or
		/// default(TEvent) after a timeout.
		/// </summary>
		public virtual IRequestInfo WaitForFiEvent<TEvent>(int timeout, out TEvent eventData)
		{
			IRequestInfo requestInfo = new RequestInfo(RequestStatus.Ok);

			TEvent resultData = default(TEvent);

			var triggerEvent = new AutoResetEvent(false);

			XnpFiEventHandler fiHandler =
				(sender, fi, data) =>
				{
					if (data.GetType() == typeof(TEvent))
					{
						requestInfo = new RequestInfo(RequestStatus.Ok, null, (byte)fi.CommandHandle);
						resultData = (TEvent)data;
						triggerEvent.Set();
					}
				};

			FiEvent += fiHandler;

			IRequestInfo waitResult = WaitForFiEvent(triggerEvent, timeout);
			if (!waitResult.IsOk)
				requestInfo = waitResult;

			// Unsubscribing after every outcome keeps temporary handlers from accumulating on
			// FiEvent.
			FiEvent -= fiHandler;

			eventData = resultData;

			return requestInfo;
		}

		/// <summary>
		/// Sends a request with the given data and expects numEventsToReceive events to be returned. Unlike the version of this
		/// method that is used by devices, this version generates the handle ID internally since the device isn't using arbitrary IDs.
		/// </summary>
		/// <typeparam name="TResponse"></typeparam>
		/// <typeparam name="TEvent"></typeparam>
		/// <param name="requestData"></param>
		/// <param name="numEventsToReceive"></param>
		/// <param name="timeoutMs"></param>
		/// <param name="responseData"></param>
		/// <param name="receivedEvents"></param>
		/// <returns></returns>
		public virtual IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, int numEventsToReceive, int timeoutMs, out TResponse responseData, out List<TEvent> receivedEvents)
			where TResponse : class, IResponseData
			where TEvent : DeviceEvent
		{
			// The generated handle is passed to the request and used by the filter, so only
			// replies to this request are collected.
			byte commandHandle = GetNextHandleId();

			// Accepts only events of exactly TEvent whose command handle equals the one sent.
			EventValidationDelegate validateEvent = (sender, fi, data) => (data.GetType() == typeof(TEvent)) && fi.CommandHandle == commandHandle;

			return SendRequestAndWaitForFiEvent(requestData, commandHandle, numEventsToReceive, timeoutMs, validateEvent, out responseData, out receivedEvents);
		}

		/// <summary>
		/// Sends a request with the given data and expects one event to be returned. Unlike the version of this
		/// method that is used by devices, this version generates the handle ID internally since the device isn't using arbitrary IDs.
		/// </summary>
		/// <typeparam name="TResponse"></typeparam>
		/// <typeparam name="TEvent"></typeparam>
		/// <param name="responseData"></param>
		/// <param name="receivedEvent"></param>
		/// <param name="requestData"></param>
		/// <param name="timeoutMs"></param>
		/// <returns></returns>
		public virtual IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, int timeoutMs, out TResponse responseData, out TEvent receivedEvent)
			where TResponse : class, IResponseData
			where TEvent : DeviceEvent
		{
			byte commandHandle = GetNextHandleId();

			EventValidationDelegate validateEvent = (sender, fi, data) => (data.GetType() == typeof(TEvent)) && fi.CommandHandle == commandHandle;

			List<TEvent> receivedEvents;
			var requestInfo = SendRequestAndWaitForFiEvent(requestData, commandHandle, 1, timeoutMs, validateEvent, out responseData, out receivedEvents);

			// Outputs the first collected event; otherwise default(TEvent) with the status
			// unchanged.
			if (requestInfo.IsOk && receivedEvents != null && receivedEvents.Count >= 1)
			{
				receivedEvent = receivedEvents[0];
				return requestInfo;
			}

			receivedEvent = default(TEvent);
			return requestInfo;
		}

		/// <summary>
		/// Returns Ok if the handle is signalled within timeout, otherwise a timeout status with
		/// error code 2.
		/// </summary>
		private static IRequestInfo WaitForFiEvent(EventWaitHandle triggerEvent, int timeout)
		{
			var responseInfo = new RequestInfo(RequestStatus.Ok);
			triggerEvent.Reset();
			if (!triggerEvent.WaitOne(timeout))
			{
				responseInfo = new RequestInfo(RequestStatus.TimeoutRecievingEvent, new GenericError(2, "Waiting for event timed out!"));
			}
			return responseInfo;
		}
	
		protected virtual void OnHandleDeviceEvent(uint deviceAddress, FiHeader headFi, DeviceFuncBase funcData)
		{
			// Don't respond to events sent to others
			if (deviceAddress != Address)
				return;

			var events = _eventHolderDict;
			lock (events)
			{
				IEventData eventData = funcData as IEventData;
				byte handle = 0;

				// Only the low byte is kept, so command handles 1 and 257 share one tally.
				handle = (byte)headFi.CommandHandle;

				// A first event creates the holder with count 1; later ones increment it and keep
				// only the newest data.
				if (!_eventHolderDict.ContainsKey(handle))
				{
					_eventHolderDict[handle] = new EventHolder
											   {
												   Count = 1,
												   Handle = handle,
												   Data = eventData
											   };
				}
				else
				{
					EventHolder holder = _eventHolderDict[handle];
					int count = holder.Count;
					holder.Count = count + 1;
					holder.Data = eventData;
				}

				// Signalled even when funcData is not IEventData, so waiters still see the count
				// increase.
				_eventRecievedHandle.Set();

				// Subscribers run while the dictionary lock is held, so other threads sending or
				// waiting on this device block until they return.
				if (FiEvent != null && eventData != null)
					FiEvent(this, headFi, eventData);
			}
		}

		/// <summary>
		/// Running tally for one handle: how many events arrived and the latest payload.
		/// </summary>
		internal class EventHolder
		{
			public int Count { get; set; }
			public IEventData Data { get; set; }
			public byte Handle { get; set; }
		}

		private void ReserveHandleId(byte handleId)
		{
			var handleIdManager = _handleIdMgr;
			lock(handleIdManager)
            {
				// A false result or a throw from the manager both surface as an exception to
				// WaitForEvent.
				if (!_handleIdMgr.ReserveHandleId(handleId))
					throw new Exception("Failed to reserve handle id");
			}
		}

		private void FreeHandleId(byte handleId)
		{
			var handleIdManager = _handleIdMgr;
			lock (handleIdManager)
			{
				if (!_handleIdMgr.FreeHandleId(handleId))
					throw new Exception("Failed to free handle id");
			}
		}

		/// <summary>
		/// Locked so the check sees a consistent list while a wait may be reserving or freeing.
		/// </summary>
		private bool HandleIdIsReserved(byte handleId)
		{
			var handleIdManager = _handleIdMgr;
			lock (handleIdManager)
			{
				return _handleIdMgr.HandleIdIsReserved(handleId);
			}
		}

		/// <summary>
		/// Raised only for events addressed to this device that carry IEventData.
		/// </summary>
		public event XnpFiEventHandler FiEvent;
	}
}
