using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Connection;

namespace Brimeto.Brasatec.Driver.MockBase
{
    /// <summary>
    /// Base of the simulated sensors. It connects without a device over TCP/IP settings, holds the
    /// simulator and serves the interfaces the concrete sensor creates.
    /// </summary>
    public abstract class MockSensorBase : SensorBase
    {
        private readonly MockDriverBase driver;
        private readonly MockSimulatorBase simulator;
        private List<IBrasatecInterface> interfaces;
        private bool cancelConnect;
        private bool isDisposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="MockSensorBase"/> class.
        /// </summary>
        /// <param name="driver">The driver which created the sensor.</param>
        /// <param name="simulator">The simulator of the instrument.</param>
        protected MockSensorBase(MockDriverBase driver, MockSimulatorBase simulator)
        {
            this.driver = driver;
            this.simulator = simulator;
        }

        /// <summary>
        /// Gets the driver which created the sensor.
        /// </summary>
        public MockDriverBase Driver
        {
            get
            {
                return driver;
            }
        }

        /// <summary>
        /// Gets the simulator of the instrument.
        /// </summary>
        public MockSimulatorBase Simulator
        {
            get
            {
                return simulator;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the sensor is connected.
        /// </summary>
        public bool IsSensorConnected
        {
            get
            {
                return ConnectionState == ConnectionState.Connected;
            }
        }

        protected override Logger Logger
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The interfaces are created once, on first use, so that each stateful feature exists once
        /// per sensor and the concrete sensor's constructor has run before they are built.
        /// </summary>
        private List<IBrasatecInterface> Interfaces
        {
            get
            {
                return interfaces ?? (interfaces = CreateInterfaces().ToList());
            }
        }

        /// <summary>
        /// Throws when the sensor is not connected or, unless <paramref name="ignoreBusy"/> is set,
        /// when the simulator is busy.
        /// </summary>
        /// <param name="ignoreBusy">True for calls that are allowed while the instrument is busy.</param>
        public void ThrowSensorErrors(bool ignoreBusy = false)
        {
            if (!IsSensorConnected)
            {
                throw new NotConnectedException();
            }

            if (!ignoreBusy && simulator.IsBusy)
            {
                throw new SensorBusyException();
            }
        }

        public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
        {
            if (connectionParameterType != ConnectionParameterType.Ip)
            {
                throw new ArgumentException("Unsupported connection parameter type.", "connectionParameterType");
            }

            return new ConnectionParameterIPSettings();
        }

        public override void Connect(ConnectionSettings connectionSettings)
        {
            cancelConnect = false;
            ConnectionSettings = connectionSettings;
            ConnectionState = ConnectionState.Connecting;

            // Simulate the time the instrument takes to answer
            MockSimulatorBase.WaitTimeOut(200);

            if (cancelConnect)
            {
                ConnectionState = ConnectionState.Disconnected;
                throw new OperationCanceledException("Connect has been canceled.");
            }

            ConnectionState = ConnectionState.Connected;
        }

        public override void CancelConnect()
        {
            cancelConnect = ConnectionState == ConnectionState.Connecting;
        }

        public override void Disconnect()
        {
            Disconnect(DisconnectMode.Soft);
        }

        public override void Disconnect(DisconnectMode disconnectMode)
        {
            ConnectionState = ConnectionState.Disconnecting;
            ConnectionState = ConnectionState.Disconnected;
        }

        public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
        {
            yield return DisconnectMode.Soft;
        }

        public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
        {
            yield return ConnectionType.Tcp;
        }

        public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
        {
            if (connectionType == ConnectionType.Tcp)
            {
                yield return ConnectionParameterType.Ip;
            }
        }

        public override T GetInterface<T>()
        {
            return Interfaces.OfType<T>().FirstOrDefault();
        }

        public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
        {
            return Interfaces.Select(item => item.InterfaceType);
        }

        /// <summary>
        /// Creates the interfaces the concrete sensor supports.
        /// </summary>
        /// <returns>The new interface objects.</returns>
        protected abstract IEnumerable<IBrasatecInterface> CreateInterfaces();

        protected override void Dispose(bool disposing)
        {
            // The simulator waits for its background thread, which ends only once, so it is
            // disposed only once.
            if (disposing && !isDisposed)
            {
                isDisposed = true;
                simulator.Dispose();
            }
        }
    }
}
