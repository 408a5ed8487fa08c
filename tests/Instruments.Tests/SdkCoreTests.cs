using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Connection;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// 010 (driver base classes) over the Brimeto.Brasatec and Brimeto.Brasatec.Connection
    /// contracts of 024. The sensor and map are small ones of the test, since 010 has none.
    /// </summary>
    public class SdkCoreTests
    {
        /// <summary>
        /// Marker interface for the single interface the test sensor offers. It adds nothing to
        /// IBrasatecInterface.
        /// </summary>
        public interface IFeature : IBrasatecInterface
        {
        }

        /// <summary>
        /// Reports FeatureType, so an instance matches the key that ListSupportedInterfaceTypes
        /// returns.
        /// </summary>
        private sealed class Feature : IFeature
        {
            public InterfaceType InterfaceType => Sensor.FeatureType;
        }

        /// <summary>
        /// Connects through Connecting, cancels back to Disconnected, offers one interface only
        /// while connected, and logs the hooks and state events.
        /// </summary>
        private sealed class Sensor : SensorBase
        {
            /// <summary>
            /// GetInterface_ThrowsBeforeConnectAndKeysMatchByName expects a separate
            /// InterfaceType&lt;IFeature&gt; built with the same name "Feature" to match this key.
            /// </summary>
            public static readonly InterfaceType<IFeature> FeatureType = new InterfaceType<IFeature>("Feature");

            public readonly List<string> Log = new List<string>();

            /// <summary>
            /// Read inside Connect, so it must be set before Connect runs to end the attempt in
            /// Disconnected.
            /// </summary>
            public bool Cancel;

            public Sensor()
            {
                // State events are logged by name. The tests compare these entries with the hook
                // entries to fix the order between events and hooks.
                ConnectionStateChanged += (s, e) => Log.Add(e.ConnectionState.ToString());
                // The entry records the state at the time of the request, so the log shows whether
                // DisconnectRequested came before the state change.
                DisconnectRequested += (s, e) => Log.Add("Requested while " + ConnectionState);
            }

            public override void Connect(ConnectionSettings connectionSettings)
            {
                // The Connect test reads the IP parameter back from ConnectionSettings, so the
                // settings must be stored before the state changes.
                ConnectionSettings = connectionSettings;
                ConnectionState = ConnectionState.Connecting;
                // Both assignments always run, so Connecting is logged even when the attempt is
                // cancelled.
                ConnectionState = Cancel ? ConnectionState.Disconnected : ConnectionState.Connected;
            }

            /// <summary>
            /// Only sets the flag. The cancel takes effect on the next Connect.
            /// </summary>
            public override void CancelConnect() => Cancel = true;

            public override void Disconnect()
            {
                ConnectionState = ConnectionState.Disconnecting;
                ConnectionState = ConnectionState.Disconnected;
            }

            /// <summary>
            /// Every mode, including Forget, goes through the same Disconnecting then Disconnected
            /// sequence.
            /// </summary>
            public override void Disconnect(DisconnectMode disconnectMode) => Disconnect();

            /// <summary>
            /// Throws in every state except Connected. The Feature type T is not checked: as T
            /// yields null for any T that Feature does not implement.
            /// </summary>
            public override T GetInterface<T>()
            {
                if (ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                return new Feature() as T;
            }

            public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes() => new InterfaceType[] { FeatureType };
            public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType) => new ConnectionParameterIPSettings();
            public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes() => new[] { DisconnectMode.Soft };
            public override IEnumerable<ConnectionType> ListSupportedConnectionTypes() => new[] { ConnectionType.Tcp };
            public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType) => new[] { ConnectionParameterType.Ip };
            protected override void Dispose(bool disposing) { }
            protected override Logger Logger => null;
            protected override void OnConnected() => Log.Add("OnConnected");
            protected override void OnDisconnecting() => Log.Add("OnDisconnecting");
        }

        private enum Native { Soft, Power }

        /// <summary>
        /// No Fill override. The mapping test expects this table to pair DisconnectMode and Native
        /// values with no explicit entries.
        /// </summary>
        private sealed class DisconnectModeMap : MappingTable<DisconnectModeMap, DisconnectMode, Native>
        {
        }

        /// <summary>
        /// Only two entries. Any other key or value has no mapping.
        /// </summary>
        private sealed class NameMap : MappingTable<NameMap, ConnectionState, string>
        {
            protected override void Fill()
            {
                Add(ConnectionState.Connected, "CONNECTED");
                Add(ConnectionState.Lost, "LOST");
            }
        }

        /// <summary>
        /// Target for GetClass. Rate exercises integer parsing and Mode exercises enum parsing from
        /// text.
        /// </summary>
        private sealed class VideoSettings
        {
            public int Rate { get; set; }
            public DisconnectMode Mode { get; set; }
        }

        /// <summary>
        /// Builds the settings from the sensor's own factory, so they hold the
        /// ConnectionParameterIPSettings that CreateConnectionParameter returns.
        /// </summary>
        private static ConnectionSettings Settings(ISensor sensor) =>
            new ConnectionSettings(ConnectionType.NetworkUDP, new[] { sensor.CreateConnectionParameter(ConnectionParameterType.Ip) });

        [Fact]
        public void Connect_RaisesConnectingThenRunsOnConnectedBeforeTheConnectedEvent()
        {
            var sensor = new Sensor();

            sensor.EndConnect(sensor.BeginConnect(Settings(sensor), null));

            // OnConnected must run before the Connected event is raised. Handlers of that event
            // can then rely on the connected setup.
            Assert.Equal(new[] { "Connecting", "OnConnected", "Connected" }, sensor.Log);
            Assert.Equal(ConnectionState.Connected, sensor.ConnectionState);
            Assert.NotNull(sensor.ConnectionSettings.GetParameter<IConnectionParameterIPSettings>());
        }

        [Fact]
        public void CancelConnect_ReturnsToDisconnectedWithoutOnConnected()
        {
            var sensor = new Sensor();

            // The cancel is requested before Connect. Connect then goes Connecting to
            // Disconnected, and neither OnConnected nor a Connected entry appears.
            sensor.EndCancelConnect(sensor.BeginCancelConnect(null));
            sensor.Connect(Settings(sensor));

            Assert.Equal(new[] { "Connecting", "Disconnected" }, sensor.Log);
        }

        [Fact]
        public void Disconnect_RaisesDisconnectRequestedWhileConnectedThenOnDisconnecting()
        {
            var sensor = new Sensor();
            sensor.Connect(Settings(sensor));
            // Clears the connect entries so that the assertion covers only the disconnect.
            sensor.Log.Clear();

            sensor.EndDisconnect(sensor.BeginDisconnect(DisconnectMode.Forget, null));

            // DisconnectRequested is raised while the sensor is still Connected. OnDisconnecting
            // follows, then the two state events.
            Assert.Equal(new[] { "Requested while Connected", "OnDisconnecting", "Disconnecting", "Disconnected" }, sensor.Log);
        }

        [Fact]
        public void GetInterface_ThrowsBeforeConnectAndKeysMatchByName()
        {
            var sensor = new Sensor();

            // Checks FeatureType before any connection attempt.
            Assert.Throws<NotConnectedException>(() => sensor.GetInterface(Sensor.FeatureType));
            sensor.Connect(Settings(sensor));

            Assert.IsType<Feature>(sensor.GetInterface(new InterfaceType<IFeature>("Feature")));
            Assert.True(sensor.IsSupported<IFeature>());
            Assert.True(sensor.IsSupported(new InterfaceType<IFeature>("Feature")));
            Assert.False(sensor.IsSupported(new InterfaceType<IFeature>("Other")));
            // Expected true although Sensor overrides nothing about licensing.
            Assert.True(sensor.IsLicensed<IFeature>());
        }

        [Fact]
        public void CommandQueue_RollsBackRunCommandsInReverseWhenTheConditionTrips()
        {
            var log = new List<string>();
            var failed = false;
            // The condition is checked after each command. Once it returns true, the commands
            // already run are undone.
            var queue = new CommandQueue(() => failed);
            queue.Enqueue(new Command(() => log.Add("a"), () => log.Add("undo a")));
            // This command trips the condition, so c never runs. Only a and b are undone, b first.
            queue.Enqueue(new Command(() => { log.Add("b"); failed = true; }, () => log.Add("undo b")));
            queue.Enqueue(new Command(() => log.Add("c"), () => log.Add("undo c")));

            Assert.False(queue.Run());
            Assert.Equal(new[] { "a", "b", "undo b", "undo a" }, log);
            // The second Run adds nothing to the log and returns true, so the first Run left no
            // commands to repeat.
            Assert.True(queue.Run());
            Assert.Equal(4, log.Count);
        }

        [Fact]
        public void AsyncHelper_EndReturnsTheResultAndRethrowsOnTheCaller()
        {
            var called = new ManualResetEventSlim();
            object state = null;

            // The callback receives "state" as AsyncState. 21 * 2 = 42 is returned through
            // EndMethod.
            var result = AsyncHelper.BeginMethod(x => x * 2, 21, ar => { state = ar.AsyncState; called.Set(); }, "state");
            var failing = AsyncHelper.BeginMethod(() => throw new InvalidOperationException("boom"), null, null);

            Assert.Equal(42, AsyncHelper.EndMethod<int>(result));
            // The callback runs asynchronously, so the test waits at most 5000 ms before reading
            // state.
            Assert.True(called.Wait(5000));
            Assert.Equal("state", state);
            // EndMethod rethrows the original exception type and message on the calling thread.
            Assert.Equal("boom", Assert.Throws<InvalidOperationException>(() => AsyncHelper.EndMethod(failing)).Message);
        }

        [Fact]
        public void MappingTable_MapsBothWaysAndByNameWithoutFill()
        {
            // ConnectionLost is expected to find the entry that Fill added under Lost.
            Assert.Equal("LOST", NameMap.Map.MapKeyToValue(ConnectionState.ConnectionLost));
            Assert.Equal(ConnectionState.Connected, NameMap.Map.MapValueToKey("CONNECTED"));
            // Missing keys and values report false from the Has methods. MapKeyToValue throws
            // KeyNotFoundException instead.
            Assert.False(NameMap.Map.HasValueForKey(ConnectionState.Disconnected));
            Assert.False(NameMap.Map.HasKeyForValue("DISCONNECTED"));
            Assert.Throws<KeyNotFoundException>(() => NameMap.Map.MapKeyToValue(ConnectionState.Disconnected));

            // Map is one shared instance per table type.
            Assert.Same(DisconnectModeMap.Map, DisconnectModeMap.Map);
            Assert.Equal(Native.Power, DisconnectModeMap.Map.MapKeyToValue(DisconnectMode.InstrumentSoftwarePowerOff));
            Assert.Equal(DisconnectMode.Forget, DisconnectModeMap.Map.MapValueToKey(Native.Soft));
            // Full has no Native counterpart, so no entry exists for it.
            Assert.False(DisconnectModeMap.Map.HasValueForKey(DisconnectMode.Full));
        }

        [Fact]
        public void DiagnosticSettings_GetClassSetsPrefixedPropertiesAndSkipsBadOnes()
        {
            var settings = new ConnectionParameterDiagnosticSettings();
            settings.Set("Video.Rate", "25");
            // Lower-case "power" is expected to parse to DisconnectMode.Power.
            settings.Set("Video.Mode", "power");
            settings.Set("Video.Missing", "1");
            settings.Set("Audio.Rate", "8");

            // Only keys with the "Video." prefix are applied. "Video.Missing" has no matching
            // property and is skipped without throwing. "Audio.Rate" is ignored.
            var video = settings.GetClass<VideoSettings>("Video");

            Assert.Equal(25, video.Rate);
            Assert.Equal(DisconnectMode.Power, video.Mode);
            // A prefix with no matching keys still yields an instance, with default values such as
            // Rate 0.
            Assert.Equal(0, settings.GetClass<VideoSettings>("None").Rate);
        }
    }
}
