using System.Collections.Generic;
using System.Threading;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper
{
	internal abstract partial class DeviceHandlerBase
	{
		/// <summary>
		/// Sends the request on commandHandle and collects the events validateEvent accepts until
		/// numEventsToReceive have arrived or timeoutMs has passed after the response. Listening
		/// starts before the request is sent, so events that follow the response at once are kept.
		/// </summary>
		private IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, byte commandHandle, int numEventsToReceive, int timeoutMs, EventValidationDelegate validateEvent, out TResponse responseData, out List<TEvent> receivedEvents)
			where TResponse : class, IResponseData
			where TEvent : DeviceEvent
		{
			var events = new List<TEvent>();
			var allReceived = new ManualResetEvent(false);
			XnpFiEventHandler fiHandler = (sender, fi, data) =>
			{
				if (validateEvent(sender, fi, data))
				{
					lock (events)
					{
						events.Add((TEvent)data);
						if (events.Count >= numEventsToReceive)
							allReceived.Set();
					}
				}
			};

			FiEvent += fiHandler;
			try
			{
				IRequestInfo requestInfo = SendRequest(commandHandle, requestData, out responseData);
				if (requestInfo.IsOk && !allReceived.WaitOne(timeoutMs))
				{
					requestInfo = new RequestInfo(RequestStatus.TimeoutRecievingEvent, new GenericError(2, "Timeout waiting for event"), commandHandle);
				}
				lock (events)
				{
					receivedEvents = new List<TEvent>(events);
				}
				return requestInfo;
			}
			finally
			{
				FiEvent -= fiHandler;
			}
		}
	}
}
