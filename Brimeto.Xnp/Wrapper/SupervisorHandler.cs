using System;
using Brimeto.Core.CommonDiagnostics;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.CoreCommon;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Wrapper
{
	/// <summary>
	/// Handler for the instrument's supervisor. It is reached at the fixed address 0xffff rather
	/// than at a registered device address. It creates and initializes handlers for the other
	/// devices, drives the state machine and routes supervisor events.
	/// </summary>
	internal class SupervisorHandler : DeviceHandlerBase, IXnpSupervisorDeviceHandler
	{
		#region Consts

		/// <summary>
		/// 150000 milliseconds = 2.5 minutes
		/// </summary>
		public const int WaitForStateChangeTimeoutMs = 150000;

		/// <summary>
		/// 65535 is the fixed supervisor address. OnHandleDeviceEvent compares incoming event
		/// addresses with it, so changing it reroutes every supervisor event to the base class.
		/// </summary>
		private const ushort SupervisorAddress = 65535; // 0xffff
		private const string SupervisorName = "Supervisor";

		#endregion

		#region Variables

		/// <summary>
		/// Starts unsignaled. SetState resets it before each request, and HandleStateChangeEvent
		/// sets it once the target state is entered.
		/// </summary>
		private readonly System.Threading.ManualResetEvent _waitForStateChangeEvent = new System.Threading.ManualResetEvent(false);

		#endregion

		#region LifeCycle

		internal SupervisorHandler(IXnpClientInternal xnpClient)
			:
			base(
				xnpClient,
				0xFF,
				SupervisorAddress,
				0,
				SupervisorName)
		{
		}

		#endregion

		#region Events

		/// <summary>
		/// A network event occurred.
		/// </summary>
		public event XnpNetworkEventHandler NetworkEvent;

		/// <summary>
		/// A server event occurred.
		/// </summary>
		public event XnpServerEventHandler ServerEvent;

		/// <summary>
		/// A state change event occurred.
		/// </summary>
		public event XnpStateChangeEventHandler StateChangeEvent;

		/// <summary>
		/// A session event occurred.
		/// </summary>
		public event XnpSessionEventHandler SessionEvent;

		/// <summary>
		/// Occurs when a device state change event has been received.
		/// </summary>
		public event XnpDeviceStateChangeEventHandler DeviceStateChangeEvent;

		#endregion

		#region IXnpSupervisorDeviceHandler Members

		/// <summary>
		/// Get information about the XNP device which this instance of the
		/// Supervisor function handles.
		/// </summary>
		/// <param name="responseData">[out] A reference to the response
		/// where information about the requested XNP device is stored.</param>
		/// <returns>Information about the request and response.</returns>
		public virtual IRequestInfo GetDeviceInfo(out GetDeviceInfo_Response responseData)
		{
			GetDeviceInfo_Request request = new GetDeviceInfo_Request((TU8)0, (TU16)0, (TU32)0);
			return SendRequest(request, out responseData);
		}

		/// <summary>
		/// Get information about all connected clients of the XNP logical
		/// network as seen from the connected server.
		/// </summary>
		/// <param name="responseData">[out] A reference to the response
		/// where information about the requested XNP clients is stored.</param>
		/// <returns>Information about the request and response.</returns>
		public virtual IRequestInfo GetClientInfo(out GetClientInfo_Response responseData)
		{
			GetClientInfo_Request request = new GetClientInfo_Request((TU16)0);
			return SendRequest(request, out responseData);
		}

		/// <summary>
		/// Register the client to a specific device (actor) in the XNP network.
		/// Calling this method requires that all properties of parameters match exactly.
		/// </summary>
		/// <param name="deviceActorType">The XNP device actor type (type='xs:unsignedByte') in network coded format(1)</param>
		/// <param name="deviceAddress">The XNP address of the device (type='xs:unsignedShort')</param>
		/// <param name="deviceSerialNumber">The serial number of the device (type='xs:unsignedInt')</param>
		/// <param name="deviceHandler">The specific device handler. If the operation failed with a status different 
		/// than Brimeto.Core.XnpProtocol.RequestStatus.Ok, the value of this parameter might by NULL</param>
		/// <remarks>(1) Some further conversion of the actor type might be necessary
		/// for use of this method in software that makes use of the device specific 
		/// drivers of the XNP Protocol compliant device.</remarks>
		/// <returns>Information about the request and response.</returns>
		public virtual IRequestInfo RegisterClientToDevice<TDeviceHandler>(
			byte deviceActorType,
			ushort deviceAddress,
			uint deviceSerialNumber,
			out TDeviceHandler deviceHandler)
			where TDeviceHandler : class, IXnpDeviceHandler, new()
		{
			RegisterClientToDevice_Request request;
			RegisterClientToDevice_Response response;
			IRequestInfo requestInfo;
			deviceHandler = default(TDeviceHandler);

			request = new RegisterClientToDevice_Request((TU8)deviceActorType, (TU16)deviceAddress, (TU32)deviceSerialNumber);

			requestInfo = SendRequest(request, out response);
			if (!requestInfo.IsOk)
			{
				return requestInfo;
			}
			else
			{

				deviceHandler = new TDeviceHandler();
				// Initialize lives on DeviceHandlerBase, so a handler type that only implements
				// IXnpDeviceHandler cannot be set up. The caller still receives the created
				// instance, but with an error status.
				if (!(deviceHandler is DeviceHandlerBase))
				{
					return new RequestInfo(RequestStatus.Error, new GenericError(0,
						"Invalid device handler"));
				}

				// Test for null from out parameters
				if (response == null)
				{
					return new RequestInfo(RequestStatus.Error, new GenericError(0,
						"SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response is null"));
				}
				if (response.TargetDeviceAddress == null)
				{
					return new RequestInfo(RequestStatus.Error, new GenericError(0,
						"SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response.TargetDeviceAddress is null"));
				}
				if (response.TargetDeviceSerial == null)
				{
					return new RequestInfo(RequestStatus.Error, new GenericError(0,
						"SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response.TargetDeviceSerial is null"));
				}
				if (response.TargetDeviceName == null)
				{
					return new RequestInfo(RequestStatus.Error, new GenericError(0,
						"SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response.TargetDeviceName is null"));
				}

				(deviceHandler as DeviceHandlerBase).Initialize(
					this._xnpClient,
					deviceActorType,
					(ushort)response.TargetDeviceAddress,
					(uint)response.TargetDeviceSerial,
					(string)response.TargetDeviceName);
				// The result of setting up the connection replaces the registration result. A
				// registered device whose connection setup fails is therefore still reported as an
				// error.
				requestInfo = this._xnpClient.SetupConnectionToDevice((ushort)response.TargetDeviceAddress);
			}
			return requestInfo;
		}

		/// <summary>
		/// Register the client to a specific device (actor) in the XNP network.
		/// Calling this method requires that all properties of parameters match exactly.
		/// </summary>
		/// <param name="deviceActorType">The XNP device actor type (type='xs:unsignedByte') in network coded format(1)</param>
		/// <param name="deviceAddress">The XNP address of the device (type='xs:unsignedShort')</param>
		/// <param name="deviceSerialNumber">The serial number of the device (type='xs:unsignedInt')</param>
		/// <param name="deviceHandler">The specific device handler. If the operation failed with a status different 
		/// than Brimeto.Core.XnpProtocol.RequestStatus.Ok, the value of this parameter might by NULL</param>
		/// <remarks>(1) Some further conversion of the actor type might be necessary
		/// for use of this method in software that makes use of the device specific 
		/// drivers of the XNP Protocol compliant device.</remarks>
		/// <returns>Information about the request and response.</returns>
		public virtual IRequestInfo RegisterClientToDevice(
			byte deviceActorType,
			ushort deviceAddress,
			uint deviceSerialNumber,
			out IXnpDeviceHandler deviceHandler)
		{
			GenericDeviceHandler deviceHandlerTmp;
			// Non-generic overload that always creates a GenericDeviceHandler.
			IRequestInfo requestInfo = RegisterClientToDevice<GenericDeviceHandler>(
				deviceActorType,
				deviceAddress,
				deviceSerialNumber,
				out deviceHandlerTmp);
			deviceHandler = deviceHandlerTmp;
			return requestInfo;
		}

		/// <summary>
		/// Unregister the client from a specific device (actor) in the XNP network.
		/// </summary>
		/// <param name="deviceHandler">The device handler.</param>
		/// <returns>Information about the request and response</returns>
		public virtual IRequestInfo UnregisterClientFromDevice(IXnpDeviceHandler deviceHandler)
		{
			IRequestInfo requestInfo = default(IRequestInfo);
			try
			{
				// Any exception is turned into IllegalParams with error code 1, including one from
				// a null handler. The caller gets a status instead of an exception.
				UnregisterClientFromDevice_Request reqTmp = new UnregisterClientFromDevice_Request((TU8)deviceHandler.ActorType, (TU16)deviceHandler.Address);
				UnregisterClientFromDevice_Response respTmp;
				requestInfo = SendRequest(reqTmp, out respTmp);

				// The local connection is removed whatever status the unregister request returned,
				// so it is dropped even if the supervisor refused.
				this._xnpClient.RemoveConnectionToDevice(deviceHandler.Address);
			}
			catch (Exception ex)
			{
				requestInfo = new RequestInfo(RequestStatus.IllegalParams,
					new GenericError(1, ex.Message));
			}
			return requestInfo;
		}

		/// <summary>
		/// Sets supervisor state.
		/// </summary>
		/// <param name="targetState">State ID to set.</param>
		/// <returns>Request information.</returns>
		public virtual IRequestInfo SetState(StateId targetState)
		{
			// Uses the default limit of 150000 ms, which is 2.5 minutes.
			return SetState(targetState, WaitForStateChangeTimeoutMs);
		}

		/// <summary>
		/// Sets supervisor state.
		/// </summary>
		/// <param name="wantedState">State ID to set.</param>
		/// <param name="millisecondsTimeout">Command timeout in milliseconds.</param>
		/// <returns>Request information.</returns>
		public virtual IRequestInfo SetState(StateId wantedState, int millisecondsTimeout)
		{
			System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
			System.Diagnostics.Stopwatch stopwatchRequest = new System.Diagnostics.Stopwatch();
			System.Diagnostics.Stopwatch stopwatchEvent = new System.Diagnostics.Stopwatch();
			stopwatch.Start();

			int millisecondsTimeoutLeft = millisecondsTimeout - (int)stopwatch.ElapsedMilliseconds;

			// Check params
			StateId currentState;
			// The check is skipped when the timeout is 0, which means no limit.
			if (millisecondsTimeoutLeft <= 0 &&
				millisecondsTimeout > 0)
			{
				return new RequestInfo(RequestStatus.Error,
					new GenericError(0, string.Format("Failed to set state (wanted state = {0}), command timed out after {1} ms", wantedState, millisecondsTimeout)));
			}
			IRequestInfo requestInfo = GetState(out currentState, millisecondsTimeoutLeft);
			if (!requestInfo.IsOk)
			{
				return requestInfo;
			}
			else if (wantedState != currentState)
			{
				StateChangeEvent -= new XnpStateChangeEventHandler(HandleStateChangeEvent);
				StateChangeEvent += new XnpStateChangeEventHandler(HandleStateChangeEvent);
				// Reset happens before the request is sent. An event that arrives quickly after
				// the response is then still caught, and a signal left over from an earlier change
				// is discarded.
				_waitForStateChangeEvent.Reset();
			}
			else
			{
				// Already in the wanted state: nothing is sent and the GetState result is
				// returned.
				return requestInfo;
			}
			SetState_Request request = new SetState_Request(wantedState, default(StateId));

			SetState_Response responseTmp;
			stopwatchRequest.Start();
			requestInfo = SendRequest(GetNextHandleId(), request, out responseTmp);
			stopwatchRequest.Stop();

			if (!requestInfo.IsOk)
			{
				return requestInfo;
			}
			// For these targets the method returns right after the request is accepted. The event
			// is not awaited and the state is not re-read, since the instrument may restart, power
			// down or sleep.
			if (wantedState == StateId.Boot ||
				wantedState == StateId.Off ||
				wantedState == StateId.PowerSave)
			{
				return requestInfo;
			}

			// Note: We got a request/response with correct status, wait for the event
			stopwatchEvent.Start();
			if (millisecondsTimeout == 0)
			{
				// Wait until state changed or indefinately with no timeout
				if (!this._waitForStateChangeEvent.WaitOne())
				{
					return new RequestInfo(RequestStatus.Error,
						new GenericError(0, string.Format("Failed to set state (wanted state = {0}, current state = {1}), state change event not received", wantedState, currentState)));
				}
			}
			else
			{
				millisecondsTimeoutLeft = millisecondsTimeout - (int)stopwatch.ElapsedMilliseconds;
				if (millisecondsTimeoutLeft <= 0 &&
					millisecondsTimeout > 0)
				{
					return new RequestInfo(RequestStatus.Error,
						new GenericError(0, string.Format("Failed to set state (wanted state = {0}, current state = {1}), command timed out after {2} ms", wantedState, currentState, millisecondsTimeout)));
				}
				// Waits only for the time that is left. The supervisor may still finish the change
				// after this returns the error.
				if (!this._waitForStateChangeEvent.WaitOne(millisecondsTimeoutLeft))
				{
					return new RequestInfo(RequestStatus.Error,
						new GenericError(0, string.Format("Failed to set state (wanted state = {0}, current state = {1}), state change event not received", wantedState, currentState)));
				}
			}
			// The handler is detached here, after the event has been received.
			StateChangeEvent -= new XnpStateChangeEventHandler(HandleStateChangeEvent);
			stopwatchEvent.Stop();
			Console.WriteLine("SupervisorHandler.SetSupervisorState(): Waited {0} ms for request+response and another {1} ms untils state change event received ({2} ms totally). ({3} -> {4})",
				stopwatchRequest.ElapsedMilliseconds,
				stopwatchEvent.ElapsedMilliseconds,
				stopwatchRequest.ElapsedMilliseconds + stopwatchEvent.ElapsedMilliseconds,
				currentState,
				wantedState);
			GetDeviceInfo_Response responseDeviceInfo;
			// The device list is read only to write it to the console. A failure here does not
			// fail the state change, because requestInfo is overwritten by the GetState call
			// below.
			requestInfo = GetDeviceInfo(out responseDeviceInfo);
			if (requestInfo.IsOk)
			{
				Console.WriteLine("   Current {0} devices are registered: ", responseDeviceInfo.Devices.Length);
				foreach (DeviceInfo deviceInfo in responseDeviceInfo.Devices)
				{
					Console.WriteLine("   {0} [{1}:{2}] @ {3}",
						deviceInfo.Name,
						(byte)deviceInfo.DeviceType,
						deviceInfo.SerialNumber,
						deviceInfo.Address);
				}
			}

			millisecondsTimeoutLeft = millisecondsTimeout - (int)stopwatch.ElapsedMilliseconds;
			if (millisecondsTimeoutLeft <= 0 &&
				millisecondsTimeout > 0)
			{
				return new RequestInfo(RequestStatus.Error,
					new GenericError(0, string.Format("Failed to set state (wanted state = {0}, current state = {1}), command timed out after {2} ms", wantedState, currentState, millisecondsTimeout)));
			}
			// The state is re-read to confirm the change instead of relying on the event alone.
			requestInfo = GetState(out currentState, millisecondsTimeoutLeft);
			if (requestInfo.IsOk &&
				currentState == StateId.Run)
			{
				string errorMessage;
				// Called only for its console output on failure. Its result and message are not
				// used here.
				CheckMainOperationalSummary(out errorMessage);
			}
			if (!requestInfo.IsOk)
			{
				return requestInfo;
			}
			// Boot is accepted only when the instrument ends up in Configure. Any other target
			// must match the re-read state exactly.
			if (wantedState == StateId.Boot &&
				currentState != StateId.Configure)
			{
				return new RequestInfo(RequestStatus.Error,
					new GenericError(0, string.Format("Failed to set state Boot where the current state shuld be Configure, wanted state = {0}, current state = {1}", wantedState, currentState)));
			}
			if (wantedState != currentState &&
				wantedState != StateId.Boot)
			{
				return new RequestInfo(RequestStatus.Error,
					new GenericError(0, string.Format("Failed to set state, wanted state = {0}, current state = {1}", wantedState, currentState)));
			}
			return requestInfo;
		}

		/// <summary>
		/// Gets supervisor state.
		/// </summary>
		/// <param name="stateId">[out] State ID.</param>
		/// <returns>Request information.</returns>
		public virtual IRequestInfo GetState(out StateId stateId)
		{
			return GetState(out stateId, WaitForStateChangeTimeoutMs);
		}

		/// <summary>
		/// Gets supervisor state.
		/// </summary>
		/// <param name="stateId">[out] State ID.</param>
		/// <param name="millisecondsTimeout">Command timeout in milliseconds.</param>
		/// <returns>Request information.</returns>
		public virtual IRequestInfo GetState(out StateId stateId, int millisecondsTimeout)
		{
			System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
			stopwatch.Start();
			GetState_Request request = new GetState_Request();

			GetState_Response response;
			IRequestInfo requestInfo = SendRequest(GetNextHandleId(), request, out response);
			if (requestInfo.IsOk)
			{
				// The wire value is a byte, which is converted to StateId. A failed request yields
				// StateId.None.
				stateId = (StateId)(byte)response.StateId;
			}
			else
			{
				stateId = StateId.None;
			}

			// Handles the transitioning state
			System.Threading.ManualResetEvent evt = new System.Threading.ManualResetEvent(false);
			while (requestInfo.Status == RequestStatus.Busy)
			{
				// Wait until state changed or indefinately with no timeout
				if (millisecondsTimeout != 0 &&
					stopwatch.ElapsedMilliseconds >= millisecondsTimeout)
				{
					break;
				}
				// Used only as a 1000 ms sleep between polls. Nothing ever signals it.
				evt.WaitOne(1000);
				requestInfo = SendRequest<GetState_Response>(GetNextHandleId(), request, out response);
				if (requestInfo.IsOk)
				{
					stateId = (StateId)(byte)response.StateId;
				}
				else
				{
					stateId = StateId.None;
				}
			}
			return requestInfo;
		}

		/// <summary>
		/// Gets unlock token for supervisor 
		/// </summary>
		/// <param name="accessLevel">Access level.</param>
		/// <param name="code">The result - ulock token</param>
		/// <returns>Request information.</returns>
		public IRequestInfo GetUnlockAccessCode(InstrumentAccessLevel accessLevel, out uint code)
		{
			code = 0;
			GetUnlockAccessCode_Request request = new GetUnlockAccessCode_Request(accessLevel);
			GetUnlockAccessCode_Response response;
			IRequestInfo requestInfo = SendRequest(GetNextHandleId(), request, out response);
			if (requestInfo.IsOk)
			{
				// Left at 0 when the request fails.
				code = (uint)response.Code;
			}
			return requestInfo;
		}

		/// <summary>
		/// Unlock access level for supervisor 
		/// </summary>
		/// <param name="accessLevel">Access level.</param>
		/// <param name="key">The result - ulock key</param>
		/// <returns>Request information.</returns>
		public virtual IRequestInfo UnlockAccessLevel(InstrumentAccessLevel accessLevel, uint key)
		{
			UnlockAccessLevel_Request request = new UnlockAccessLevel_Request(accessLevel, key);
			UnlockAccessLevel_Response response;
			return SendRequest(GetNextHandleId(), request, out response);
		}

		/// <summary>
		/// Try in dirty way to terminate a session.
		/// </summary>
		/// <param name="sessionId">An unique ID of the import session. 
		/// This is the value that was returned from the CreateSession
		/// supervisor function.</param>
		/// <returns>Information about the request and response.</returns>
		public virtual IRequestInfo TryTerminateSession(uint sessionId)
		{
			TryTerminateSession_Request request = new TryTerminateSession_Request(sessionId);
			TryTerminateSession_Response response;
			return SendRequest(request, out response);
		}

		/// <summary>
		/// Gets information about the current session.
		/// </summary>
		/// <param name="sessionInfo">[out] Session information, null if the request failed.</param>
		/// <returns>Information about the request and response.</returns>
		public virtual IRequestInfo GetSessionInfo(out SessionInfo sessionInfo)
		{
			GetSessionInfo_Request request = new GetSessionInfo_Request();
			GetSessionInfo_Response response;
			IRequestInfo requestInfo = SendRequest(request, out response);
			sessionInfo = requestInfo.IsOk ? response.Session : null;
			return requestInfo;
		}


		/// <summary>
		/// Please call only in one thread !!
		/// </summary>
		/// <param name="pinPukCallback">Callback that provides the PIN or PUK code.</param>
		/// <returns>Information about the request and response.</returns>
		public IRequestInfo UnlockPinPuk(PinPukCallback pinPukCallback)
		{
			IRequestInfo requestInfo = default(IRequestInfo);
			bool retry;
			do
			{
				retry = false;
				GetPinPukStatus_Request getStatusRequest = new GetPinPukStatus_Request();
				GetPinPukStatus_Response getStatusResponse;
				requestInfo = SendRequest(getStatusRequest, out getStatusResponse);
				if (requestInfo.IsOk)
				{
					PinPukStatus status = getStatusResponse.Status;
					TU8 remainingTries = getStatusResponse.TriesRemaining;
					string pin;
					switch (status)
					{
						case PinPukStatus.PinLocked:
							if (pinPukCallback != null)
							{
								pin = pinPukCallback(status, (byte)remainingTries);
								if (!string.IsNullOrEmpty(pin))
								{
									TryUnlockWithPin_Request unlockRequest = new TryUnlockWithPin_Request(pin);
									TryUnlockWithPin_Response unlockResponse;
									requestInfo = SendRequest(unlockRequest, out unlockResponse);
									// A PIN retry happens only when the request succeeded but the
									// unlock was refused. A transport error ends the loop.
									if (requestInfo.IsOk &&
										!(bool)unlockResponse.UnlockSuccessful)
									{
										retry = true;
									}
								}
								else
								{
									requestInfo = new RequestInfo(RequestStatus.IllegalParams,
										new GenericError(28, "No PIN code returned from callback, skipping unlock"));
								}
								break;
							}
							requestInfo = new RequestInfo(RequestStatus.IllegalParams,
								new GenericError(28, "Could not get PIN code, callback is null"));
							break;
						case PinPukStatus.PukLocked:
							if (pinPukCallback != null)
							{

								string puk = pinPukCallback(status, (byte)remainingTries);
								if (!string.IsNullOrEmpty(puk))
								{
									UnlockWithPuk_Request unlockRequest = new UnlockWithPuk_Request(puk);
									UnlockWithPuk_Response unlockResponse;
									requestInfo = SendRequest(unlockRequest, out unlockResponse);
									// Unlike the PIN case, a PUK retry happens when the request
									// itself failed. A reply that reports no success does not
									// cause a retry.
									if (!requestInfo.IsOk)
									{
										retry = true;
									}
								}
								else
								{
									requestInfo = new RequestInfo(RequestStatus.IllegalParams,
										new GenericError(28, "No PUK code returned from callback, skipping unlock"));
								}
								break;
							}
							requestInfo = new RequestInfo(RequestStatus.IllegalParams,
								new GenericError(28, "Could not get PUK code, callback is null"));
							break;
						default:
							// For any other status the callback is only informed, no unlock
							// request is sent, and the status request's result is returned.
							if (pinPukCallback != null)
							{
								pinPukCallback(status, (byte)remainingTries);
							}
							break;
					} // End switch
				}
			}
			while (retry);
			return requestInfo;
		}

		/// <summary>
		/// Reads the single FuncOperationalSummary capability. Returns true only when it is Ok.
		/// Otherwise errorMessage lists the capabilities that are not OK or not actual, which are
		/// gathered from a V2 capability query.
		/// </summary>
		public virtual bool CheckMainOperationalSummary(out string errorMessage)
		{
			IRequestInfo requestInfo = default(IRequestInfo);
			GetCapabilitiesEx_Response response = null;
			GetCapabilitiesEx_Request request = new GetCapabilitiesEx_Request
			{
				Actual = false,
				Type = CapabilityType.Actual,
				CapIds = new TU16[]
				{
					(TU16)CapabilityId.FuncOperationalSummary
				}
			};
			// With the post-decrement compared to >= 0, the loop runs for tries values 2, 1 and 0,
			// so up to three attempts are made with 100 ms pauses between them.
			int tries = 2;
			bool success = false;
			errorMessage = string.Empty;
			System.Threading.ManualResetEvent evt = new System.Threading.ManualResetEvent(false);
			while (!success &&
				tries-- >= 0)
			{
				requestInfo = SendRequest(request, out response);
				if (requestInfo.Status != RequestStatus.Ok)
				{
					errorMessage = string.Format("GetCapabilitiesEx failed, {0}", requestInfo.Dump());
				}
				else if (response.Caps.Length < 1)
				{
					errorMessage = string.Format("The response did not contain a MainOperationalSummary capability.");
				}
				else if (response.Caps.Length > 1)
				{
					errorMessage = string.Format("The response contains {0} MainOperationalSummary capabilities.", response.Caps.Length);
				}
				else
				{
					success = true;
				}
				if (!success)
				{
					Console.WriteLine("CheckMainOperationalSummary() failed: " + errorMessage);
					evt.WaitOne(100);
				}
			}
			if (!success)
			{
				return false;
			}

			string message1 = "   Invalid Capabilities: ";
			string message2 = "   Not Actual Capabilities: ";
			if (response.Caps[0].Valid != CapabilityStatus.Ok)
			{
				// The details are gathered only for diagnostics. If this request fails, the lists
				// stay empty but the method still returns false below.
				GetCapabilitiesV2_Request requestCaps = new GetCapabilitiesV2_Request();
				GetCapabilitiesV2_Response responseCaps;
				requestInfo = SendRequest(requestCaps, out responseCaps);
				if (requestInfo.Status == RequestStatus.Ok)
				{
					CapabilityListV2[] detectedCapabilities = responseCaps.DetectedCapabilities;
					for (int index = 0; index < detectedCapabilities.Length; index++)
					{
						CapabilityV2[] capabilities = detectedCapabilities[index].Capabilities;
						for (int index2 = 0; index2 < capabilities.Length; index2++)
						{
							CapabilityV2 cap = capabilities[index2];
							// The summary capability itself is skipped. Capabilities that are not
							// NotOk are listed only when they are missing from ActualCapabilities.
							if (cap.Id != (TU16)CapabilityId.FuncOperationalSummary)
							{
								if (cap.Valid == CapabilityStatus.NotOk)
								{
									message1 += string.Format("\n      {0}:{1} reported by {2} [{3}:{4}] [NOT OK] Description: <{5}>",
										cap.Name,
										cap.Id,
										string.IsNullOrEmpty(DeviceSetupHelper.GetDeviceName((byte)cap.Reporter.Type)) ? "Unknown" : DeviceSetupHelper.GetDeviceName((byte)cap.Reporter.Type),
										cap.Reporter.Type,
										cap.Reporter.Serial,
										string.IsNullOrEmpty(DeviceSetupHelper.GetCapabilityDescriptor((ushort)cap.Id).Description) ? "No description" : DeviceSetupHelper.GetCapabilityDescriptor((ushort)cap.Id).Description);
								}
								else
								{
									bool found = false;
									CapabilityV2[] capActual = responseCaps.ActualCapabilities;
									foreach (CapabilityV2 c in capActual)
									{
										if (cap.Id == c.Id)
										{
											found = true;
											break;
										}
									}
									if (!found)
									{
										message2 += string.Format("\n      {0}:{1} reported by {2} [{3}:{4}] [NOT ACTUAL] Description: <{5}>",
											cap.Name,
											cap.Id,
											string.IsNullOrEmpty(DeviceSetupHelper.GetDeviceName((byte)cap.Reporter.Type)) ? "Unknown" : DeviceSetupHelper.GetDeviceName((byte)cap.Reporter.Type),
											cap.Reporter.Type,
											cap.Reporter.Serial,
											string.IsNullOrEmpty(DeviceSetupHelper.GetCapabilityDescriptor((ushort)cap.Id).Description) ? "No description" : DeviceSetupHelper.GetCapabilityDescriptor((ushort)cap.Id).Description);
									}
								}
							}
						}
					}
				}
			}
			if (response.Caps[0].Valid != CapabilityStatus.Ok)
			{
				errorMessage = "FuncOperationalSummary is not ok!";
				errorMessage += "\n" + message1;
				errorMessage += "\n" + message2;
				errorMessage += "\n";
				return false;
			}
			errorMessage = "FuncOperationalSummary is ok.";
			return true;
		}

		#endregion // IXnpSupervisorDeviceHandler Members

		#region Overrides

		/// <summary>
		/// Handles only events on interface 255 from the supervisor's own address. Network and
		/// session events that carry no Device, and events of unexpected type or ID, fall through
		/// to the base class.
		/// </summary>
		protected override void OnHandleDeviceEvent(uint deviceAddress, FiHeader headFi, DeviceFuncBase funcData)
		{
			bool handled = false;
			if (headFi.InterfaceId == (TU8)(byte)255 &&
				Address == deviceAddress)
			{
				switch ((EventId)(byte)headFi.MessageId)
				{
					case EventId.Network:
						{
							Network_Event networkEvent = funcData as Network_Event;
							if (networkEvent != null &&
								networkEvent.Device != null)
							{
								OnNetworkEvent(networkEvent);
								handled = true;
							}
							break;
						}
					case EventId.Server:
						{
							Server_Event serverEvent = funcData as Server_Event;
							if (serverEvent != null)
							{
								OnServerEvent(serverEvent);
								handled = true;
							}
							break;
						}
					case EventId.StateChange:
						{
							StateChange_Event stateChangeEvent = funcData as StateChange_Event;
							if (stateChangeEvent != null)
							{
								OnStateChangeEvent(stateChangeEvent);
								handled = true;
							}
							break;
						}
					case EventId.Session:
						{
							Session_Event sessionEvent = funcData as Session_Event;
							if (sessionEvent != null &&
								sessionEvent.Device != null)
							{
								OnSessionEvent(sessionEvent);
								handled = true;
							}
							break;
						}
					case EventId.DeviceStateChange:
						{
							DeviceStateChange_Event deviceStateChangeEvent = funcData as DeviceStateChange_Event;
							if (deviceStateChangeEvent != null)
							{
								OnDeviceStateChangeEvent(deviceStateChangeEvent);
								handled = true;
							}
							break;
						}
				}
			}
			if (!handled)
			{
				base.OnHandleDeviceEvent(deviceAddress, headFi, funcData);
			}
		}

		#endregion

		#region Virtual event invokers

		protected virtual void OnNetworkEvent(Network_Event networkEvent)
		{
			if (this.NetworkEvent != null)
			{
				this.NetworkEvent(this, networkEvent);
			}
		}

		protected virtual void OnServerEvent(Server_Event serverEvent)
		{
			if (this.ServerEvent != null)
			{
				this.ServerEvent(this, serverEvent);
			}
		}

		protected virtual void OnStateChangeEvent(StateChange_Event stateChangeEvent)
		{
			if (this.StateChangeEvent != null)
			{
				this.StateChangeEvent(this, stateChangeEvent);
			}
		}

		protected virtual void OnSessionEvent(Session_Event sessionEvent)
		{
			if (this.SessionEvent != null)
			{
				this.SessionEvent(this, sessionEvent);
			}
		}

		protected virtual void OnDeviceStateChangeEvent(DeviceStateChange_Event deviceStateChangeEvent)
		{
			if (this.DeviceStateChangeEvent != null)
			{
				this.DeviceStateChangeEvent(this, deviceStateChangeEvent);
			}
		}

		#endregion

		#region Event Handler

		/// <summary>
		/// Only EnteredToState releases SetState. Other reasons, such as leaving a state, are
		/// ignored.
		/// </summary>
		protected virtual void HandleStateChangeEvent(object sender, StateChange_Event stateChangeEvent)
		{
			if (stateChangeEvent.Reason == StateChangeEventReason.EnteredToState)
			{
				this._waitForStateChangeEvent.Set();
			}
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Sets serial number.
		/// </summary>
		/// <param name="serialNumber">Serial number to set.</param>
		internal void SetSerialNumber(uint serialNumber)
		{
			SerialNumber = serialNumber;
		}

		#endregion

	}
}
