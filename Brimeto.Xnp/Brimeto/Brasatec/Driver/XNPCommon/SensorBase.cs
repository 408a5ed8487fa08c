namespace Brimeto.Brasatec.Driver.XNPCommon
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Net;
	using System.Threading;
	using Brimeto.Core.Battery;
	using Brimeto.Core.CommonTypes;
	using Brimeto.Core.Supervisor;
	using Brimeto.Core.XnpProtocol;
	using Brimeto.Brasatec.Connection;
	using Brimeto.Brasatec.DriverCommon;
	using Brimeto.Brasatec.DriverCommon.Connection;
	using Brimeto.Types;
	using Brimeto.Xnp.Wrapper;
	using Task = System.Threading.Tasks.Task;
	using ConnectionParameterCommonSettings = Brimeto.Brasatec.DriverCommon.Connection.ConnectionParameterRadioCommonSettings;

	#endregion

	/// <summary>
	///  Implements basic functionality for sensor xnp devices.
	/// </summary>
	/// <typeparam name="TCapabilityId">The capability id type of the instrument.</typeparam>
	/// <typeparam name="TSallnicusInstrument">The type of the instrument.</typeparam>
	internal abstract class SensorBase<TSallnicusInstrument, TCapabilityId> : DriverCommon.SensorBase
		where TSallnicusInstrument : SallnicusInstrument
	{
		#region Fields

		/// <summary>
		/// The interfaces provided by the sensor.
		/// </summary>
		protected readonly List<IBrasatecInterface> Interfaces = new List<IBrasatecInterface>();

		private readonly DriverBase driver;
		private readonly ProgressCallback progressCallback = new ProgressCallback();
		private readonly DriverCommon.Logger logger;
		private string commandThatIsExecuting;
		private string firedCommand;
		private bool commandExecutionFlag;

		#endregion

		#region Constractors/Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SensorBase{TSallnicusInstrument,TCapabilityId}"/> class.
		/// </summary>
		protected SensorBase(DriverBase driver)
		{
			this.driver = driver;
			this.logger = null;
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="SensorBase{TSallnicusInstrument,TCapabilityId}"/> class.
		/// </summary>
		~SensorBase()
		{
			this.Dispose();
		}
		#endregion

		#region Public/Protected Properties

		/// <summary>
		/// Gets or sets the Xnp-connection to the instrument.
		/// </summary>
		public Connection XnpConnection { get; protected set; }

		/// <summary>
		/// Gets or sets a value indicating whether a CommandIsExecuting.
		/// </summary>
		private bool CommandExecuteing
		{
			get
			{
				return this.commandExecutionFlag;
			}

			set
			{
				this.commandExecutionFlag = value;
			}
		}

		/// <summary>
		/// Gets the instrument.
		/// </summary>
		public TSallnicusInstrument Instrument { get; protected set; }

		/// <summary>
		/// Gets the logger.
		/// </summary>
		protected override DriverCommon.Logger Logger
		{
			get
			{
				return this.logger;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The on link reestablished.
		/// </summary>
		/// <returns>
		/// The <see cref="bool"/>.
		/// </returns>
		protected abstract bool OnLinkReestablished();

		/// <summary>
		/// Initializes the XnpConnection to the instrument.
		/// </summary>
		protected void InitXnpConnection()
		{
			// Subscribes the handlers to the connection. XnpConnection must be set first, and each
			// call adds the handlers again.
			this.XnpConnection.ConnectionEvent += this.XnpConnectionConnectionEvent;
			this.XnpConnection.ServerEvent += this.XnpConnection_ServerEvent;
			this.XnpConnection.SensorError += Connection_SensorError;
		}

		/// <summary>
		/// Forward fired SensorErrors from the connection to upper layers.
		/// </summary>
		private void Connection_SensorError(BrasatecException ex)
		{
			this.OnErrorOccurred(new SensorErrorEventArgs(this, ex));
		}

		/// <summary>
		/// Handles Server Events.
		/// </summary>
		private void XnpConnection_ServerEvent(object sender, Server_Event args)
		{
			switch (args.Reason)
			{
				case ServerEventReason.CapabilitiesChanged:
					try
					{
						// Capability changes are ignored unless the sensor is connected.
						if (this.ConnectionState != ConnectionState.Connected)
						{
							return;
						}

						this.XnpConnection.LoadCapabilitiesEx();
						this.CheckErrors();
					}
					catch (BrasatecException ex)
					{
						this.OnErrorOccurred(new SensorErrorEventArgs(this, ex));
					}
					catch (Exception ex)
					{
						this.OnErrorOccurred(new SensorErrorEventArgs(this, new BrasatecException("Error while reacting on Changing Capabilities.", 0, ex)));
					}

					break;
			}
		}

		/// <summary>
		/// Handles Connection Events.
		/// </summary>
		/// <param name="sender">Invoker (XnpConnection).</param>
		/// <param name="connectionInfo">XnpConnectionInfo fired.</param>
		private void XnpConnectionConnectionEvent(object sender, XnpConnectionInfo connectionInfo)
		{
			// Only the Connected and Lost states react to link events. While Connecting,
			// Disconnecting or Disconnected, these events are ignored and the state is driven by
			// Connect and Disconnect.
			switch (this.ConnectionState)
			{
				case ConnectionState.Connected:

					if (connectionInfo.ConnectionState == XnpConnectionState.Disconnected)
					{
						this.ConnectionState = ConnectionState.Disconnected;
					}
					else if (connectionInfo.ConnectionState == XnpConnectionState.LinkDown)
					{
						// the link may be down because the instrument is turning off or the battery is depleted
						ConnectionState state = this.CheckConnectionState();

						this.ConnectionState = state;

						if (state == ConnectionState.Lost)
						{
							// Recovery polls for up to several minutes, so it runs on a pool
							// thread to let this event handler return at once.
							Task.Run(() => this.ReestablishConnection());
						}
					}

					break;

				case ConnectionState.Lost:

					if (connectionInfo.ConnectionState == XnpConnectionState.Disconnected)
					{
						this.ConnectionState = ConnectionState.Disconnected;
					}
					else if (connectionInfo.ConnectionState == XnpConnectionState.Connected)
					{
						// Xnp-Connection woke up again
						this.ConnectionState = ConnectionState.Connected;
					}

					break;
			}
		}

		/// <summary>
		/// Maps the last battery report to a state. Without any report the current state is kept
		/// unchanged.
		/// </summary>
		private ConnectionState CheckConnectionState()
		{
			if (this.Instrument.LastBatteryStatus == null)
			{
				return this.ConnectionState;
			}

			// A disconnect already in progress takes precedence over any power flag.
			if (this.ConnectionState == ConnectionState.Disconnecting)
			{
				return ConnectionState.Disconnecting;
			}

			// hardware power off, will restart at command wakeup
			if ((this.Instrument.LastBatteryStatus.BatteryFlag & Flag.HardwarePowerOff) == Flag.HardwarePowerOff)
			{
				// This must stay ahead of the other flag tests, so that a hardware power off
				// yields Lost even when further off flags are set.
				return ConnectionState.Lost;
			}

			if ((this.Instrument.LastBatteryStatus.BatteryFlag & Flag.SoftwarePowerOff) == Flag.SoftwarePowerOff)
			{
				return ConnectionState.Disconnected;
			}

			if ((this.Instrument.LastBatteryStatus.BatteryFlag & Flag.SystemHeatCritical) == Flag.SystemHeatCritical ||
				(this.Instrument.LastBatteryStatus.BatteryFlag & Flag.ButtonPowerOff) == Flag.ButtonPowerOff)
			{
				return ConnectionState.Disconnected;
			}

			// no power off at all, the link may come back.
			return ConnectionState.Lost;
		}

		/// <summary>
		/// Reestablish connection, when link is down.
		/// </summary>
		private void ReestablishConnection()
		{
			// The event is never signalled, so WaitOne is only a one-second delay. 300 tries at
			// 1000 ms give about five minutes before giving up.
			ManualResetEvent manualResetEvent = new ManualResetEvent(false);
			int tries = 0;

			while (tries < 300)
			{
				manualResetEvent.WaitOne(1000);

				if (this.ConnectionState == ConnectionState.Connected)
				{
					// If OnLinkReestablished returns false while the state is still Lost, the loop
					// keeps trying; any other state ends the loop.
					if (this.OnLinkReestablished())
					{
						return;
					}

					if (this.ConnectionState != ConnectionState.Lost)
					{
						break;
					}
				}
				else if (this.ConnectionState == ConnectionState.Disconnected)
				{
					break;
				}

				tries++;
			}

			// Reached on timeout or when recovery fails or is abandoned. The instrument is always
			// powered off and the sensor marked Disconnected.
			this.DoDisconnect(DisconnectMode.InstrumentSoftwarePowerOff);
			this.ConnectionState = ConnectionState.Disconnected;
		}

		/// <summary>
		/// Forwards an errorEvent to the upper layers.
		/// </summary>
		public void FireSensorError(ErrorEvent errorEvent)
		{
			BrasatecException exception = this.driver.MapToException(
					errorEvent.EventFiHeader.RequestStatus,
					errorEvent.ErrorInfo,
					this.Instrument.GetRootCause());

			this.FireSensorError(exception);
		}

		/// <summary>
		/// Forwards an exception to the event handler.
		/// </summary>
		/// <param name="exception">The exception to forward.</param>
		public void FireSensorError(BrasatecException exception)
		{
			SensorErrorEventArgs args = new SensorErrorEventArgs(this, exception);

			this.OnErrorOccurred(args);
		}

		/// <summary>
		/// The command begin.
		/// </summary>
		/// <param name="command">
		/// The command that is started.
		/// </param>
		public void CommandBegin(string command)
		{
			this.CheckConnected();
			// The previous command name is kept so that a busy error can name both the new command
			// and the one already running.
			this.firedCommand = this.commandThatIsExecuting;
			this.commandThatIsExecuting = command;
			this.CheckCommandExecuted();
		}

		/// <summary>
		/// Checks if command is executed.
		/// </summary>
		private void CheckCommandExecuted()
		{
			// The test of the busy flag and the setting of it happen under one lock on this
			// instance, so two threads calling at once cannot both pass the check.
			var rLock = this;
			bool gotLock = false;
			try
			{
				// With the ref overload of Monitor.Enter, gotLock is true only if the lock was
				// taken, so the finally block releases only a lock that is held.
				System.Threading.Monitor.Enter(rLock, ref gotLock);

				// Every successful CommandBegin must be matched by CommandEnd; otherwise each
				// later command throws SensorBusyException.
				if (this.CommandExecuteing)
				{
					if (!string.IsNullOrEmpty(this.commandThatIsExecuting) &&
						!string.IsNullOrEmpty(this.firedCommand))
					{
						throw new SensorBusyException(
							$"Executing operation '{this.commandThatIsExecuting}' failed because '{this.firedCommand}' is executing.",
							null);
					}
					else
					{
						throw new SensorBusyException();
					}
				}
				else
				{
					this.CommandExecuteing = true;
				}
			}
			finally
			{
				if (gotLock)
				{
					System.Threading.Monitor.Exit(rLock);
				}
			}
		}

		/// <summary>
		/// Checks if driver is connected.
		/// </summary>
		public void CheckConnected()
		{
			if (this.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
		}

		/// <summary>
		/// The command end.
		/// </summary>
		public void CommandEnd()
		{
			var rLock = this;
			bool gotLock = false;
			try
			{
				System.Threading.Monitor.Enter(rLock, ref gotLock);

				this.CommandExecuteing = false;
			}
			finally
			{
				if (gotLock)
				{
					System.Threading.Monitor.Exit(rLock);
				}
			}
		}

		/// <summary>
		/// Gets a list of all <see cref="ConnectionType"/>s that are supported by the sensor.
		/// </summary>
		/// <returns> A list of <see cref="ConnectionType"/>s supported by this sensor. </returns>
		public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
		{
			return this.driver.ListAllConnectionTypes();
		}

		/// <summary>
		/// Gets a list of all <see cref="DisconnectMode"/>s that are supported by the sensor.
		/// </summary>
		/// <returns> A list of <see cref="DisconnectMode"/>s supported by this sensor. </returns>
		public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
		{
			return this.driver.ListAllDisconnectModes();
		}

		/// <summary>
		/// Get all <see cref="ConnectionParameterType"/>s, which can be configured with a specific <see cref="ConnectionParameterType"/>.
		/// </summary>
		/// <param name="connectionType">The connection type to get supported <see cref="ConnectionParameterType"/>.</param>
		/// <returns>
		/// Returns all connection parameter types which can be configured with a specific connection type.
		/// </returns>
		public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
		{
			return this.driver.ListAllConnectionParameterTypes(connectionType).ToArray();
		}

		/// <summary>
		/// Creates a connection parameter with the given <paramref name="connectionParameterType"/>.
		/// </summary>
		/// <param name="connectionParameterType">
		/// The connection parameter type.
		/// </param>
		/// <returns>
		/// Returns the created connection parameter with the given connection parameter type if any.
		/// </returns>
		public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
		{
			if (connectionParameterType == ConnectionParameterType.Ip)
			{
				// The defaults are the XNP TCP default remote endpoint, serial port 1, and radio
				// channel and network id 1.
				IPEndPoint ipEndPoint = XnpTcpLinkInfo.DefaultRemoteIPEndpoint;
				return new ConnectionParameterIPSettings
				{
					Host = ipEndPoint.Address.ToString(),
					Port = ipEndPoint.Port,
				};
			}

			if (connectionParameterType == ConnectionParameterType.Serial)
			{
				return new ConnectionParameterSerialSettings { Port = 1 };
			}

			if (connectionParameterType == ConnectionParameterType.RadioCommonSettings)
			{
				return new ConnectionParameterCommonSettings
				{
					Channel = 1,
					NetworkId = 1,
					ChannelMaximum = 63,
					ChannelMinimum = 0,
					NetworkIdMaximum = 255,
					NetworkIdMinimum = 0,
				};
			}

			if (connectionParameterType == ConnectionParameterType.Pin)
			{
				return new ConnectionParameterPin();
			}

			if (connectionParameterType == ConnectionParameterType.Puk)
			{
				return new ConnectionParameterPuk();
			}

			if (connectionParameterType == ConnectionParameterType.WifiSettings)
			{
				return new ConnectionParameterWifiSettings();
			}

			throw new ArgumentException("Unsupported connection parameter type", nameof(connectionParameterType));
		}

		/// <summary>
		/// Connects to the sensor with the given <paramref name="connectionSettings"/>.
		/// </summary>
		/// <param name="connectionSettings">
		/// The connection parameters.
		/// </param>
		public override void Connect(ConnectionSettings connectionSettings)
		{
			if (connectionSettings == null)
			{
				throw new ArgumentNullException(nameof(connectionSettings));
			}

			// A connection that the XNP layer has restarted may be connected again even though the
			// state is not Disconnected.
			if (this.ConnectionState != ConnectionState.Disconnected && this.XnpConnection.IsConnectionRestarted == false)
			{
				throw new AlreadyConnectedException("Can't connect because already connected!");
			}

			this.progressCallback.Reset();

			this.ConnectionSettings = connectionSettings;

			var ct = connectionSettings.ConnectionType;

			LinkInfo linkInfo = null;

			string pin;
			string puk;

			// A missing PIN or PUK parameter is replaced by a freshly created default parameter.
			IConnectionParameterPin connectionPin =
				this.ConnectionSettings.GetParameter<IConnectionParameterPin>();

			if (connectionPin == null)
			{
				connectionPin =
					(IConnectionParameterPin)
					this.CreateConnectionParameter(ConnectionParameterType.Pin);
			}

			pin = connectionPin.Pin;

			IConnectionParameterPuk connectionPuk =
				this.ConnectionSettings.GetParameter<IConnectionParameterPuk>();

			if (connectionPuk == null)
			{
				connectionPuk =
					(IConnectionParameterPuk)
					this.CreateConnectionParameter(ConnectionParameterType.Puk);
			}

			puk = connectionPuk.Puk;

			IConnectionParameterSerialSettings connectionParameterSerialSettings;
			IConnectionParameterIPSettings connectionParameterIpSettings;
			IConnectionParameterRadioCommonSettings connectionParameterRadioCommonSettings;
			XnpCirronetLinkInfo.CarrierDetect carrierdetect;

			switch (ct)
			{
				case ConnectionType.SerialDirect:
					connectionParameterSerialSettings =
						connectionSettings.GetParameter<IConnectionParameterSerialSettings>() ??
						(IConnectionParameterSerialSettings)this.CreateConnectionParameter(ConnectionParameterType.Serial);
					connectionParameterRadioCommonSettings =
						connectionSettings.GetParameter<IConnectionParameterRadioCommonSettings>() ??
						(IConnectionParameterRadioCommonSettings)this.CreateConnectionParameter(ConnectionParameterType.RadioCommonSettings);

					carrierdetect = XnpCirronetLinkInfo.CarrierDetect.DCD;
					if (BrimetoRt71GApi.IsRunningOnYuma2())
					{
						carrierdetect = XnpCirronetLinkInfo.CarrierDetect.RING;
					}

					// Port 1 gives "COM1".
					var localPortName = $"COM{connectionParameterSerialSettings.Port}";
					// Convert.ToSByte throws OverflowException above 127, and Convert.ToByte
					// throws outside 0 to 255. The default radio ranges of channel 0 to 63 and
					// network id 0 to 255 fit within these.
					var channel = Convert.ToSByte(connectionParameterRadioCommonSettings.Channel);
					var networkId = Convert.ToByte(connectionParameterRadioCommonSettings.NetworkId);

					linkInfo = new LinkInfo(new XnpCirronetLinkInfo(localPortName, channel, networkId, carrierdetect), pin, puk);

					break;
				case ConnectionType.Tcp:
				case ConnectionType.WifiTcp:
					IPEndPoint localIPEndpoint = XnpTcpLinkInfo.DefaultLocalIPEndpoint;

					// select default connection parameters
					connectionParameterIpSettings =
						connectionSettings.GetParameter<IConnectionParameterIPSettings>() ??
						(IConnectionParameterIPSettings)this.CreateConnectionParameter(ConnectionParameterType.Ip);

					// IPAddress.Parse accepts only a literal address, not a host name; any other
					// text throws FormatException.
					IPEndPoint remoteIpEndpoint = new IPEndPoint(
						IPAddress.Parse(connectionParameterIpSettings.Host),
						connectionParameterIpSettings.Port);

					linkInfo = new LinkInfo(new XnpTcpLinkInfo(localIPEndpoint, remoteIpEndpoint), pin, puk);

					break;
				default:
					throw new ArgumentException("Unknown or unsupported connection type!", nameof(connectionSettings));
			}

			try
			{
				// A cancel requested before this point stops the connect before any link is
				// opened.
				this.progressCallback.ThrowIfCanceled();
				this.ConnectionState = ConnectionState.Connecting;
				this.DoConnect(linkInfo, this.progressCallback);

				// Cancellation during DoConnect is only seen afterwards, so the fresh link is
				// closed first and then the cancel is thrown.
				if (this.progressCallback.IsCancelationRequested)
				{
					this.DoDisconnect(DisconnectMode.InstrumentSoftwarePowerOff);
					this.progressCallback.ThrowIfCanceled();
				}

				this.ConnectionState = ConnectionState.Connected;
			}
			catch
			{
				// Any failure, including cancellation, leaves the sensor Disconnected before the
				// exception is rethrown.
				this.ConnectionState = ConnectionState.Disconnected;
				throw;
			}
		}

		/// <summary>
		/// The get interface.
		/// </summary>
		/// <typeparam name="T">
		/// Sensor interface
		/// </typeparam>
		/// <returns>
		/// Found sensor interface otherwise null
		/// </returns>
		public T GetInterfaceInternal<T>()
			where T : IBrasatecInterface
		{
			// Returns the first interface of the requested type, or the default value when there
			// is none.
			return new List<T>(this.Interfaces.OfType<T>()).FirstOrDefault();
		}

		public override T GetInterface<T>()
		{
			this.CheckConnected();
			return this.GetInterfaceInternal<T>();
		}

		/// <summary>
		/// Returns the supported sensor interface types.
		/// </summary>
		/// <returns>
		/// Supported interface types
		/// </returns>
		public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
		{
			return this.Interfaces.Select(interf => interf.InterfaceType);
		}

		/// <summary>
		/// Returns the licensed sensor interface types.
		/// </summary>
		/// <returns>
		/// Licensed interface types
		/// </returns>
		public override IEnumerable<InterfaceType> ListLicensedInterfaceTypes()
		{
			// Yields the same list as ListSupportedInterfaceTypes.
			foreach (var interf in this.Interfaces)
			{
				yield return interf.InterfaceType;
			}
		}

		/// <summary>
		/// Cancels connecting to the sensor.
		/// </summary>
		public override void CancelConnect()
		{
			// Cancelling outside the Connecting state is a no-op.
			if (this.ConnectionState != ConnectionState.Connecting)
			{
				return;
			}

			this.progressCallback.RequestCancelation();
		}

		/// <summary>
		/// Disconnect the sensor.
		/// </summary>
		/// <param name="disconnectMode">Disconnect mode.</param>
		public override void Disconnect(DisconnectMode disconnectMode)
		{
			// This busy check reads the flag without taking the command lock.
			if (this.CommandExecuteing)
			{
				throw new SensorBusyException();
			}

			if ((this.ConnectionState != ConnectionState.Connected) &&
				(this.ConnectionState != ConnectionState.Lost))
			{
				throw new NotConnectedException();
			}

			if (this.IsSupported(disconnectMode) == false)
			{
				throw new NotSupportedModeException(string.Format("DisconnectMode: {0} not supported.", disconnectMode));
			}

			try
			{
				this.ConnectionState = ConnectionState.Disconnecting;
				this.DoDisconnect(disconnectMode);

				// Standby leaves the state Lost, so the link can wake again and the connection
				// event handler can return it to Connected.
				this.ConnectionState = disconnectMode == DisconnectMode.InstrumentStandby
							? ConnectionState.Lost
							: ConnectionState.Disconnected;
			}
			catch
			{
				// A failed disconnect restores Connected, even when the state was Lost before.
				this.ConnectionState = ConnectionState.Connected;
				throw;
			}
		}

		/// <summary>
		/// Disconnect the sensor.
		/// </summary>
		public override void Disconnect()
		{
			this.Disconnect(DisconnectMode.InstrumentSoftwarePowerOff);
		}

		/// <summary>
		/// Connects the instrument.
		/// </summary>
		/// <param name="linkInfo">Sensor link info.</param>
		/// <param name="callback">Event handler for connect progress.</param>
		protected virtual void DoConnect(LinkInfo linkInfo, ProgressCallback callback)
		{
			this.XnpConnection.Connect(linkInfo, callback);

			// If the error check throws after the link is opened, the link is closed again before
			// the exception is rethrown.
			try
			{
				this.CheckErrors();
			}
			catch (Exception)
			{
				this.XnpConnection.Disconnect();
				throw;
			}
		}

		/// <summary>
		/// Disconnect from sensor.
		/// </summary>
		/// <param name="mode">Disconnect mode.</param>
		protected virtual void DoDisconnect(DisconnectMode mode)
		{
			this.XnpConnection.Disconnect(mode);
		}

		/// <summary>
		/// The on connected.
		/// </summary>
		protected override void OnConnected()
		{
			base.OnConnected();
			this.Instrument.UpdatePower();
		}

		protected override void OnDisconnecting()
		{
			// The battery status is cleared before the base call, so a later CheckConnectionState
			// falls back to the current state instead of using old flags.
			this.Instrument.LastBatteryStatus = null;
			base.OnDisconnecting();
		}

		/// <summary>
		/// The check errors.
		/// </summary>
		private void CheckErrors()
		{
			var capabilities = this.Instrument.GetBrokenCapabilities();

			// With no broken capabilities, no error event is raised.
			if (!capabilities.Any())
			{
				return;
			}

			string[] capabilityNames = (from capability in capabilities
										select this.CapabilityToString(capability)).ToArray();

			List<string> rootCauses = this.Instrument.GetRootCause();

			// The message has one line per capability, for example "Name [12] (UserCalibration:
			// ...)", followed by a line "RootCauses: a, b" when any root causes are present.
			string message = string.Join(Environment.NewLine, capabilityNames);

			if (rootCauses.Count > 0)
			{
				message += Environment.NewLine;
				message += "RootCauses: ";
				message += string.Join(", ", rootCauses.ToArray());
			}

			this.OnErrorOccurred(
				new SensorErrorEventArgs(
					this,
					new BrasatecException($"Instrument Errors:{Environment.NewLine}{message}", 0)));
		}

		/// <summary>
		/// Returns the state of the capability as string.
		/// </summary>
		/// <param name="capability">Capability.</param>
		/// <returns>State of the capability as text.</returns>
		private string CapabilityToString(CapabilityV2 capability)
		{
			string message = string.Empty;

			// The result has the form "Name [id]", where the name comes from TCapabilityId.
			message += SensorBase<TSallnicusInstrument, TCapabilityId>.GetCapabilityId((ushort)capability.Id) +
				" [" + capability.Id + "]";
			if (capability.UserCalibrated != CapabilityStatus.Ok)
			{
				message += string.Format(" (UserCalibration: {0})", capability.UserCalibrated);
			}

			if (capability.FactoryCalibrated != CapabilityStatus.Ok)
			{
				message += string.Format(" (FactoryCalibration: {0})", capability.FactoryCalibrated);
			}

			if (capability.Dependencies.Any() == false)
			{
				return message;
			}

			var broken = this.Instrument.GetBrokenCapabilities();

			// Only dependencies that are themselves broken are listed, named through TCapabilityId
			// and separated by "; ".
			var depended =
				capability.Dependencies.Where(d => broken.Any(c => c.Id == d.Value)).Select(
					id => GetCapabilityId((ushort)id)).ToArray();

			if (depended.Any())
			{
				message += string.Format(" Dependencies: {0}", string.Join("; ", depended));
			}

			return message;
		}

		/// <summary>
		/// Gets the capability id.
		/// </summary>
		/// <param name="id">The capability id.</param>
		/// <returns>The <see cref="string"/>.</returns>
		private static string GetCapabilityId(int id)
		{
			try
			{
				// Enum.Parse on a numeric string succeeds even for values the enum does not define
				// and returns the digits, so "Unknown" appears only when parsing throws.
				return
					Enum.Parse(
						typeof(TCapabilityId),
						id.ToString(CultureInfo.InvariantCulture), false).ToString();
			}
			catch
			{
				return "Unknown";
			}
		}

		/// <summary>
		/// The retry recover.
		/// </summary>
		/// <param name="tries">
		/// The tries.
		/// </param>
		/// <param name="functionToRetry">
		/// The function to retry.
		/// </param>
		public void RetryRecover(int tries, Func<bool> functionToRetry)
		{
			// A tries value of zero or less runs nothing. Exceptions are swallowed while still
			// connected, and after all attempts fail the method returns without any signal.
			while (tries-- > 0)
			{
				try
				{
					if (functionToRetry())
					{
						return;
					}
				}
				catch (Exception)
				{
					// Once the connection is no longer Connected, retrying stops at the first
					// exception.
					if (this.ConnectionState != ConnectionState.Connected)
					{
						return;
					}
				}
			}
		}

		/// <summary>
		/// The map to exception.
		/// </summary>
		/// <param name="status">
		/// The status.
		/// </param>
		/// <param name="genericError">
		/// The generic error.
		/// </param>
		/// <param name="message">
		/// The message.
		/// </param>
		/// <param name="rootCauses">
		/// The root causes.
		/// </param>
		/// <returns>
		/// The <see cref="BrasatecException"/>.
		/// </returns>
		public BrasatecException MapToException(
			RequestStatus status,
			GenericError genericError,
			string message,
			List<string> rootCauses)
		{
			// A null error is replaced by an empty one, so the message can always be attached.
			if (genericError == null)
			{
				genericError = new GenericError();
			}

			// With message "Read" and ErrorString "timeout", the result is "Read(timeout) ".
			genericError.ErrorString = (TStringA)$"{message}({genericError.ErrorString}) ";
			return this.driver.MapToException(status, genericError, rootCauses);
		}

		/// <summary>
		/// Maps the request status and the generic error to an exception without an additional message.
		/// </summary>
		/// <param name="status">The status.</param>
		/// <param name="genericError">The generic error.</param>
		/// <param name="rootCauses">The root causes.</param>
		/// <returns>The <see cref="BrasatecException"/>.</returns>
		public BrasatecException MapToException(RequestStatus status, GenericError genericError, List<string> rootCauses)
		{
			return this.MapToException(status, genericError, string.Empty, rootCauses);
		}

		/// <summary>
		/// The dispose.
		/// </summary>
		/// <param name="disposing">
		/// The disposing.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Everything is released only on an explicit dispose; the finalizer path does nothing
			// here.
			if (!disposing)
			{
				return;
			}

			// Only a Connected sensor is disconnected first; a Lost sensor is disposed without a
			// disconnect.
			if (this.ConnectionState == ConnectionState.Connected)
			{
				this.Disconnect();
			}

			this.Instrument.Dispose();

			this.XnpConnection.Dispose();
			this.Interfaces.Clear();
		}

		#endregion
	}
}
