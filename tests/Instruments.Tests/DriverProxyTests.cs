using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Core;
using Brimeto.Brasatec.Driver.CarpoBased.Driver.SSeries.Windows;
using Brimeto.Brasatec.DriverManagement;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Subscriptions;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.Subscriptions;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using AutolockCalibrationBridge;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// The native proxy layer (017, 020) and the S-series driver (001). The vendor's native driver
    /// libraries are not on this machine, so the driver stops at its first native call; the managed
    /// parts the drivers rest on are tested on their own.
    /// </summary>
    public class DriverProxyTests
    {
        [Fact]
        public void SSeriesDriverIsRefusedWithoutLicenseAndBehindTheCheckStopsAtTheNativeLibrary()
        {
            // No license exists here, so the S-series driver is refused like any licensed one.
            var manager = new DriverManager(new Isv());
            var refused = Assert.Throws<LicenseException>(() => manager.RegisterDriverAssembly(typeof(SSeriesDriver).Assembly));
            // The message names the driver's display name.
            Assert.Equal("No license found for driver C++ Brimeto SSeries Proxy Driver", refused.Message);

            // Behind the check the manager calls the non-public license constructor.
            var constructor = typeof(SSeriesDriver).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IApplicationLicense) }, null);
            // Calling the constructor with a null license stops when it loads the common native
            // library.
            var ex = Assert.Throws<TargetInvocationException>(() => constructor.Invoke(new object[] { null }));

            // Reflection and type initialisers can nest the exception, so the innermost one is
            // checked.
            Exception inner = ex;
            while (inner.InnerException != null)
                inner = inner.InnerException;
            var missing = Assert.IsType<DllNotFoundException>(inner);
            Assert.Contains("Brimeto.Brasatec.CSWrapped.Common.dll", missing.Message);
        }

        [Fact]
        public void ListedTotalStationInterfacesAreBuiltOverTheirNativeProxies()
        {
            // The adapters only store the sensor, so it needs no constructor run.
            var sensor = RuntimeHelpers.GetUninitializedObject(typeof(TotalStationSensor));
            var proxy = new IBrasatecInterfaceProxy(new IntPtr(1), false);
            // Each interface here must have exactly one adapter in the sensor's assembly; Single
            // fails on none or on two.
            var listed = new[] { typeof(IBrasatecSearch), typeof(IBrasatecMultiTargetSearch), typeof(IBrasatecReticle), typeof(IBrasatecTemperature), typeof(IBrasatecPressure),
                typeof(IBrasatecIdleAngles), typeof(IBrasatecHorizontalAngleAdjustment), typeof(IBrasatecPpmCorrectionParameter) };

            foreach (var interfaceType in listed)
            {
                // The sensor's adapter for the interface takes the interface from the total station library.
                var adapter = typeof(TotalStationSensor).Assembly.GetTypes().Single(t => interfaceType.IsAssignableFrom(t));
                // The adapter's constructor asks the total station library for the interface, and
                // that library is missing.
                var ex = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(adapter, new[] { sensor, proxy }));
                AssertMissingLibrary(ex, "Brimeto.Brasatec.CSWrapped.TotalStation.dll");
            }
        }

        [Fact]
        public void TotalStationCalibrationsAreTakenFromTheTotalStationLibrary()
        {
            // The calibration interface the total station sensor builds.
            var calibration = RuntimeHelpers.GetUninitializedObject(typeof(TotalStationSensor).Assembly.GetType("AutolockCalibrationBridge.TotalStationCalibration", true));
            // Looked up on the base class. Invoke dispatches virtually, so an override in the
            // total station calibration is what runs.
            var mapCalibration = typeof(BrasatecCalibration).GetMethod("MapCalibration", BindingFlags.NonPublic | BindingFlags.Instance);

            var ex = Assert.Throws<TargetInvocationException>(() => mapCalibration.Invoke(calibration, new object[] { new ICalibrationContainerProxy(new IntPtr(1), false) }));
            AssertMissingLibrary(ex, "Brimeto.Brasatec.CSWrapped.TotalStation.dll");
        }

        [Fact]
        public void SubscriptionsOfTheSensorAreAskedOfTheCommonLibrary()
        {
            // The managed RTX subscription maps to the native name ST_RTX.
            Assert.Equal("ST_RTX", BrasatecSubscriptions.SubscriptionTypeMap.Map.MapKeyToValue(SubscriptionTypeGnss.RTX).ToString());

            // The sensor builds its subscriptions through the two-argument constructor.
            var sensor = RuntimeHelpers.GetUninitializedObject(typeof(ConnectedSensor));
            // The sensor reports Connected, so the query reaches the common library. ThrowsAny
            // covers a wrapped error too.
            var ex = Assert.ThrowsAny<Exception>(() => new BrasatecSubscriptions((ProxySensor)sensor, new IBrasatecInterfaceProxy(new IntPtr(1), false)).HasSubscription(SubscriptionTypeGnss.xFill));
            AssertMissingLibrary(ex, "Brimeto.Brasatec.CSWrapped.Common.dll");
        }

        [Fact]
        public void MappingTablesMapBothWays()
        {
            Assert.Equal(BrasatecInterfaceTypeProxy.IT_BrasatecTilt, InterfaceTypeMap.Map.MapKeyToValue(Brimeto.Brasatec.Interfaces.InterfaceType.Tilt));
            Assert.Same(Brimeto.Brasatec.Interfaces.InterfaceType.Power, InterfaceTypeMap.Map.MapValueToKey(BrasatecInterfaceTypeProxy.IT_BrasatecPower));
            // DPI_Antenna has no managed interface in the common map.
            Assert.False(InterfaceTypeMap.Map.HasKeyForValue(BrasatecInterfaceTypeProxy.DPI_Antenna));

            Assert.Equal(ConnectionStateProxy.CST_CONNECTED, ConnectionStateMap.Map.MapKeyToValue(ConnectionState.Connected));
            // A native lost state maps back to Lost, not to a disconnected state.
            Assert.Equal(ConnectionState.Lost, ConnectionStateMap.Map.MapValueToKey(ConnectionStateProxy.CST_LOST));
        }

        [Fact]
        public void ListenerBridgeContainerDeliversQueuedEventAndDetachesAfterRemove()
        {
            Listener added = null, removed = null;
            // The add and remove callbacks capture the listener, so the test can follow what the
            // container hands out.
            var container = new ListenerBridgeContainer<EventArgs, Listener>(null, l => added = l, l => removed = l);
            var delivered = new ManualResetEventSlim();
            object sender = null;
            EventHandler<EventArgs> handler = (s, e) => { sender = s; delivered.Set(); };

            container.Add(handler);
            // On Add the container puts itself in as the listener's event queue.
            Assert.Same(container, added.EventInvokeQueue);
            added.EventInvokeQueue.Enqueue(EventArgs.Empty);
            // Delivery happens on another thread. The 10-second bound makes a hang fail rather
            // than block the run.
            Assert.True(delivered.Wait(TimeSpan.FromSeconds(10)));
            // Handlers see the container as sender, not the listener.
            Assert.Same(container, sender);

            container.Remove(handler);
            Assert.Same(added, removed);
            // Remove clears the handler, so a late event finds nothing to call.
            Assert.Null(added.EventHandler);
        }

        [Fact]
        public void ListenerProxiesTakeNativeCallbacksOnlyForMethodsASubclassOverrides()
        {
            var assembly = typeof(ProxySensor).Assembly;
            // The listeners the driver proxy derives from the wrappers, each with the callback it overrides.
            var overriding = new[]
            {
                (assembly.GetType("App.Sensing.CalibrationStateAdapter+CalibrationProgressListener", true), "onCalibrationProgressUpdate"),
                (assembly.GetType("App.Sensing.CalibrationStateAdapter+CalibrationStateListener", true), "calibrationStateChanged"),
                (typeof(CalibrationStepChangedListener), "calibrationStepChanged"),
                (typeof(CommunicatorProxy), "connect"),
                (typeof(ProxySensor).GetNestedType("ConnectionStateListener", BindingFlags.NonPublic), "onConnectionStateChanged"),
                (assembly.GetType("App.Sensing.PowerSourceAdapter+PowerSourceListener", true), "onCurrentPowerSourceChanged"),
                (typeof(StreamingStateListener), "streamingStateChanged"),
                (typeof(BrasatecCalibration).GetNestedType("ActiveCalibrationChangedListener", BindingFlags.NonPublic), "activeCalibrationTypeChanged"),
            };
            foreach (var (listener, callback) in overriding)
            {
                // The subclass overrides the callback, so the director check must route native
                // calls to it.
                Assert.True(HasDerivedMethod(RuntimeHelpers.GetUninitializedObject(listener), listener.BaseType, callback), listener.Name);
                // A plain wrapper overrides nothing, so native callbacks must not be routed to it.
                Assert.False(HasDerivedMethod(Activator.CreateInstance(listener.BaseType, new IntPtr(1), false), listener.BaseType, callback), listener.BaseType.Name);
            }
            // The results listener has no subclass here, so its plain wrapper must report no
            // override.
            Assert.False(HasDerivedMethod(new ICalibrationResultsListenerProxy(new IntPtr(1), false), typeof(ICalibrationResultsListenerProxy), "calibrationResults"));
            // The communicator bridge does not override getConnectionState.
            Assert.False(HasDerivedMethod(RuntimeHelpers.GetUninitializedObject(typeof(CommunicatorProxy)), typeof(ICommunicatorProxy), "getConnectionState"));
        }

        [Fact]
        public void BrasatecErrorIsPendingForTheModuleThatRaisedItAndTakenOnce()
        {
            Exception moduleException = null;
            // Errors raised for module 4711 go to this setter instead of the common pending slot.
            TorvaDorCommonPINVOKE.BrasatecExceptionHelper.AddExceptionSetter(4711, e => moduleException = e);

            TorvaDorCommonPINVOKE.BrasatecExceptionHelper.SetPendingBrasatecException(4711, "module error", 3);
            var routed = Assert.IsType<BrasatecException>(moduleException);
            Assert.Equal(3, routed.ErrorCode);
            // A routed error must not be left pending as well, or it would be thrown a second
            // time.
            Assert.False(TorvaDorCommonPINVOKE.SWIGPendingException.Pending);

            // An unknown module falls back to the common module, whose wrappers rethrow it after the call.
            TorvaDorCommonPINVOKE.BrasatecExceptionHelper.SetPendingBrasatecException(-1, "common error", 5);
            Assert.True(TorvaDorCommonPINVOKE.SWIGPendingException.Pending);
            // Retrieve hands over the pending error and clears it, so it is thrown only once.
            var pending = Assert.IsType<BrasatecException>(TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve());
            Assert.Equal("common error", pending.Message);
            Assert.False(TorvaDorCommonPINVOKE.SWIGPendingException.Pending);
        }

        [Fact]
        public void BitmapDisplayElementTurnsDarkPixelsIntoSetBitsColumnByColumn()
        {
            // 2 x 2 pixels, 24 bit, rows stored bottom-up: top row black, white; bottom row white, black.
            var bmp = new byte[54 + 16];
            // Rows are 2 * 3 = 6 bytes, padded to 8. The bottom row sits at 54..61, the top row at
            // 62..69, 70 bytes in all.
            bmp[0] = (byte)'B';
            bmp[1] = (byte)'M';
            BitConverter.GetBytes(bmp.Length).CopyTo(bmp, 2);
            BitConverter.GetBytes(54).CopyTo(bmp, 10);
            BitConverter.GetBytes(40).CopyTo(bmp, 14);
            BitConverter.GetBytes(2).CopyTo(bmp, 18);
            // A positive height means the rows are stored bottom-up.
            BitConverter.GetBytes(2).CopyTo(bmp, 22);
            BitConverter.GetBytes((short)1).CopyTo(bmp, 26);
            BitConverter.GetBytes((short)24).CopyTo(bmp, 28);
            for (int i = 54; i < 57; i++) bmp[i] = 255;      // bottom row, left pixel white
            // The top row starts at 62, so its right pixel is 65..67.
            for (int i = 65; i < 68; i++) bmp[i] = 255;      // top row, right pixel white

            var type = typeof(TorvaDorCommonPINVOKE).Assembly.GetType("AutolockCalibrationBridge.BitmapDisplayElement");
            var loadStream = type.GetMethod("loadStream", BindingFlags.NonPublic | BindingFlags.Static);
            var bits = (byte[])loadStream.Invoke(null, new object[] { new MemoryStream(bmp), 127, 10, 10 });

            // One byte per column, with the top row as bit 0. The left column has only its top
            // pixel dark (0x01); the right column has only its bottom pixel dark (0x02).
            Assert.Equal(new byte[] { 0x01, 0x02 }, bits);
            // With 1 in the third argument, the 2-pixel-wide image is refused.
            var tooWide = Assert.Throws<TargetInvocationException>(() => loadStream.Invoke(null, new object[] { new MemoryStream(bmp), 127, 1, 10 }));
            Assert.IsType<ArgumentOutOfRangeException>(tooWide.InnerException);
        }

        /// <summary>
        /// Asks the wrapper's director check, run when its default constructor connects to the native
        /// object, whether native callbacks of the method are routed to the instance.
        /// </summary>
        private static bool HasDerivedMethod(object instance, Type proxy, string method)
        {
            // The director check is found by its signature, bool over (string, Type[]). Exactly
            // one such method must exist.
            var check = proxy.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(m => m.ReturnType == typeof(bool) && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(string), typeof(Type[]) }));
            // The parameter types of the public callback choose the overload the check compares.
            var types = proxy.GetMethod(method).GetParameters().Select(p => p.ParameterType).ToArray();
            return (bool)check.Invoke(instance, new object[] { method, types });
        }

        private static void AssertMissingLibrary(Exception ex, string library)
        {
            while (ex.InnerException != null)
                ex = ex.InnerException;
            var missing = Assert.IsType<DllNotFoundException>(ex);
            Assert.Contains(library, missing.Message);
        }

        /// <summary>
        /// A total station sensor that reports itself connected; no native sensor is behind it.
        /// </summary>
        private class ConnectedSensor : TotalStationSensor
        {
            /// <summary>
            /// Only ever created uninitialized, so the base constructor with a null sensor never
            /// runs.
            /// </summary>
            private ConnectedSensor() : base(null)
            {
            }

            public override ConnectionState ConnectionState => ConnectionState.Connected;
        }

        public class Listener : IListenerBridge<EventArgs>
        {
            /// <summary>
            /// Set by the container on Add; the test reads it to enqueue an event.
            /// </summary>
            public IEventInvokeQueue<EventArgs> EventInvokeQueue { get; set; }

            public EventHandler<EventArgs> EventHandler { get; set; }
        }

        private class Isv : IIsvDetails
        {
            public string IsvName => "Tests";
            public string ApplicationId => "0b7f3f4e-51c2-4d7a-9a0e-6f0c1d2e3a4b";
        }

        [Fact]
        public void ButtonEventThatTheListenerDidNotOverrideIsIgnored()
        {
            // The driver is handed all three button delegates; a listener that does not override a
            // method has no entry for it.
            var buttonUp = (Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IButtonListenerProxy.ButtonUpDelegate)typeof(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IButtonListenerProxy)
                .GetField("registeredonButtonUpCallback", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            // This listener has no entry for button up, so the callback must return without
            // throwing.
            Assert.Null(Record.Exception(() => buttonUp(new IntPtr(1), 0)));
        }

        [Fact]
        public void TurnToStateEventForAPlainListenerIsIgnored()
        {
            // A plain listener is connected to the driver but, overriding nothing, is not registered.
            var turnToStateChanged = (Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToStateChangedListenerProxy.StateChangedCallback)typeof(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToStateChangedListenerProxy)
                .GetField("control", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            // No plain listener is registered, so the callback must return without throwing.
            Assert.Null(Record.Exception(() => turnToStateChanged(new IntPtr(1), new IntPtr(2))));
        }
    }
}
