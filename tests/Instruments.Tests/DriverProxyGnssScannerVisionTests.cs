using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Xunit;
using FrameTypeMap = Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame.Frame.FrameTypeMap;

namespace Instruments.Tests
{
    /// <summary>
    /// The GNSS, scanner and vision parts of the native proxy layer (018, 019, 021). The vendor's
    /// native libraries are not on this machine, so the managed rules before the first native call
    /// are tested. The GNSS classes are reached by name.
    /// </summary>
    public class DriverProxyGnssScannerVisionTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void MappingTablesMapBothWays()
        {
            Assert.Equal(CameraInformationProxy.CI_Overview, Map(Nested(typeof(BrasatecVision), "CameraInformationMap"), "MapKeyToValue", CameraInformation.Overview));
            Assert.Equal(ScanState.NotScanning, Map(Nested(typeof(BrasatecScanner), "ScanStateMap"), "MapValueToKey", ScanStateProxy.ScanState_Idle));

            // Tables without Fill pair the members of the same name.
            Assert.Equal(StreamingState.Streaming, StreamingStateListener.StreamingStateMap.Map.MapValueToKey(StreamingStateProxy.Streaming));
            Assert.Equal(FrameTypeProxy.Dome, FrameTypeMap.Map.MapKeyToValue(FrameType.Dome));
            var plateProxy = Enum.Parse(GnssType("Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.TectonicPlateProxy"), "NA");
            Assert.Equal(TectonicPlate.NA, Map(GnssType("Brimeto.Brasatec.DriverProxy.Gnss.Bridge.Features.Rtk.TectonicPlateTypeMap"), "MapValueToKey", plateProxy));

            // The GNSS interfaces extend the common ones; one native name differs from the managed one.
            var gnssInterfaces = GnssType("Brimeto.Brasatec.DriverProxy.Gnss.Bridge.InterfaceTypeMap");
            Assert.Equal(BrasatecInterfaceTypeProxy.DPI_Rtk_Survey, Map(gnssInterfaces, "MapKeyToValue", InterfaceTypeGnss.RtkSurvey));
            Assert.Same(InterfaceTypeGnss.RadioConfigurationGnss, Map(gnssInterfaces, "MapValueToKey", BrasatecInterfaceTypeProxy.DPI_ECHOInterface));
            Assert.Equal(BrasatecInterfaceTypeProxy.IT_BrasatecPower, Map(gnssInterfaces, "MapKeyToValue", Brimeto.Brasatec.Interfaces.InterfaceType.Power));
        }

        [Fact]
        public void MinElevationOutsideTheReceiverRangeIsRejectedBeforeTheNativeCall()
        {
            var adapterType = GnssType("App.ElectronicBubble.SatelliteMaskMinElevationAdapter");
            var adapter = RuntimeHelpers.GetUninitializedObject(adapterType);
            adapterType.BaseType.GetField("minimum", Private).SetValue(adapter, 5.0);
            adapterType.BaseType.GetField("maximum", Private).SetValue(adapter, 15.0);
            var minElevation = adapterType.GetProperty("MinElevation");

            var rejected = Assert.Throws<TargetInvocationException>(() => minElevation.SetValue(adapter, 20.0));
            Assert.IsType<ArgumentOutOfRangeException>(rejected.InnerException);

            // A value in range goes on to the receiver, which is not there.
            var forwarded = Assert.Throws<TargetInvocationException>(() => minElevation.SetValue(adapter, 10.0));
            AssertMissingLibrary(forwarded, "Brimeto.Brasatec.CSWrapped.GNSS.dll");
        }

        [Fact]
        public void BaseCorrectionSourcesHandTheirStationToTheReceiver()
        {
            var proxyType = GnssType("Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ICorrectionDataSourceProxy");
            var proxy = Activator.CreateInstance(proxyType, Private, null, new object[] { new IntPtr(1), false }, null);
            var station = new (string, object)[] { ("Coordinates", new Coordinates(0.1, 0.8, 300)), ("AntennaHeight", 1.8), ("Name", "Base"), ("Code", "B1"), ("StationIndex", (short)3) };

            foreach (var source in new[] { "BluetoothBase", "RadioBase", "DirectIpBase" })
            {
                var sourceType = GnssType("App.ElectronicBubble." + source + "CorrectionDataSource");
                var adapter = RuntimeHelpers.GetUninitializedObject(sourceType);
                sourceType.GetProperty("ProxyObject").SetValue(adapter, proxy);
                foreach (var (property, value) in station)
                {
                    var handed = Assert.Throws<TargetInvocationException>(() => sourceType.GetProperty(property).SetValue(adapter, value));
                    AssertMissingLibrary(handed, "Brimeto.Brasatec.CSWrapped.GNSS.dll");
                }
            }
        }

        [Fact]
        public void WiFiModemLinkHasNoAdapterAndCreatesNoDriverObject()
        {
            var rtkType = GnssType("App.ElectronicBubble.RtkSurveySensor");
            var rtk = (IBrasatecRtkSurvey)RuntimeHelpers.GetUninitializedObject(rtkType);
            rtkType.GetField("proxySensor", Private).SetValue(rtk, RuntimeHelpers.GetUninitializedObject(typeof(ConnectedGnssSensor)));

            // The survey has no driver object behind it, so any driver call would fail.
            Assert.Null(rtk.CreateLinkParameter(LinkParameterType.WiFiModem));
        }

        [Fact]
        public void LostConnectionReportedToAPlainLinkErrorListenerIsIgnored()
        {
            var listenerType = GnssType("Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILinkErrorListenerProxy");
            var listener = Activator.CreateInstance(listenerType, Private, null, new object[] { new IntPtr(1), false }, null);
            // The listener is entered in the callback map before the receiver, which is not there, is told of it.
            var connect = Assert.Throws<TargetInvocationException>(() => listenerType.GetMethod("SwigDirectorConnect", Private).Invoke(listener, null));
            AssertMissingLibrary(connect, "Brimeto.Brasatec.CSWrapped.GNSS.dll");

            // The plain listener does not handle the callback, so nothing is passed back to the receiver.
            listenerType.GetMethod("SwigDirectorOnConnectionLost", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new IntPtr(1) });
            GC.KeepAlive(listener);
        }

        [Fact]
        public void XFillStateReportedToAPlainListenerIsIgnored()
        {
            var listenerType = GnssType("Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IXFillStateListenerProxy");
            var listener = Activator.CreateInstance(listenerType, Private, null, new object[] { new IntPtr(1), false }, null);
            var connect = Assert.Throws<TargetInvocationException>(() => listenerType.GetMethod("SwigDirectorConnect", Private).Invoke(listener, null));
            AssertMissingLibrary(connect, "Brimeto.Brasatec.CSWrapped.GNSS.dll");

            listenerType.GetMethod("SwigDirectorOnXFillStateChanged", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new IntPtr(1), IntPtr.Zero });
            GC.KeepAlive(listener);
        }

        [Fact]
        public void DecodedFrameIsWrappedInATopDownBitmap()
        {
            var convert = typeof(BrasatecVision).GetMethod("ConvertRawFrame", BindingFlags.NonPublic | BindingFlags.Static);
            var raw = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 99 };

            var bmp = ((MemoryStream)convert.Invoke(null, new object[] { 2, 2, raw })).ToArray();

            Assert.Equal(54 + 16, bmp.Length);
            Assert.Equal((byte)'B', bmp[0]);
            Assert.Equal((byte)'M', bmp[1]);
            Assert.Equal(54, BitConverter.ToInt32(bmp, 10));
            Assert.Equal(40, BitConverter.ToInt32(bmp, 14));
            Assert.Equal(2, BitConverter.ToInt32(bmp, 18));
            Assert.Equal(-2, BitConverter.ToInt32(bmp, 22));
            Assert.Equal(32, BitConverter.ToInt16(bmp, 28));
            Assert.Equal(16, BitConverter.ToInt32(bmp, 34));
            Assert.Equal(raw[..16], bmp[54..]);
        }

        [Fact]
        public void H264FrameNeedsADecoderAndIsHandedToTheNativeDecoder()
        {
            var vision = (BrasatecVision)RuntimeHelpers.GetUninitializedObject(typeof(BrasatecVision));
            Assert.Throws<OperationNotSupportedException>(() => vision.DecodeH264Frame(new byte[8], 640, 480));

            typeof(BrasatecVision).GetField("m_FrameDecoder", Private).SetValue(vision, new IFrameDecoderProxy(new IntPtr(1), false));
            typeof(BrasatecVision).GetField("m_decodedFrameBuffer", Private).SetValue(vision, new byte[4096 * 1024]);
            var ex = Assert.ThrowsAny<Exception>(() => vision.DecodeH264Frame(new byte[8], 640, 480));
            AssertMissingLibrary(ex, "Brimeto.Brasatec.CSWrapped.Vision.dll");
        }

        [Fact]
        public void TimeBasedResolutionIsWrappedAsATimeBasedOne()
        {
            // A driver resolution that reports itself time based; no native object is behind it.
            var type = new AssemblyName("TimeBasedResolutionProxy");
            var builder = AssemblyBuilder.DefineDynamicAssembly(type, AssemblyBuilderAccess.Run).DefineDynamicModule(type.Name)
                .DefineType("TimeBasedResolutionProxy", TypeAttributes.Public, typeof(IScanResolutionProxy));
            builder.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, Type.EmptyTypes).GetILGenerator().Emit(OpCodes.Ret);
            var il = builder.DefineMethod("getResolutionType", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(ResolutionTypeProxy), Type.EmptyTypes).GetILGenerator();
            il.Emit(OpCodes.Ldc_I4, (int)ResolutionTypeProxy.ResolutionType_TimeBased);
            il.Emit(OpCodes.Ret);
            var proxy = RuntimeHelpers.GetUninitializedObject(builder.CreateType());

            var bridgeType = GnssType("App.Scanning.ScanParameterBridge");
            var resolution = bridgeType.GetMethod("map", Private).Invoke(RuntimeHelpers.GetUninitializedObject(bridgeType), new[] { proxy });

            Assert.Equal(ResolutionType.TimeBased, Assert.IsAssignableFrom<IResolutionTimeBased>(resolution).ResolutionType);
        }

        private static Type GnssType(string name)
        {
            return typeof(BrasatecVision).Assembly.GetType(name, true);
        }

        private static Type Nested(Type owner, string name)
        {
            return owner.GetNestedType(name, BindingFlags.NonPublic);
        }

        /// <summary>
        /// A table declares its own shared instance (the GNSS interface map) or inherits Map.
        /// </summary>
        private static object Map(Type map, string method, object argument)
        {
            var field = map.GetField("Map", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
            var instance = field != null ? field.GetValue(null) : map.GetProperty("Map", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
            return map.GetMethod(method).Invoke(instance, new[] { argument });
        }

        private static void AssertMissingLibrary(Exception ex, string library)
        {
            while (ex.InnerException != null)
                ex = ex.InnerException;
            var missing = Assert.IsType<DllNotFoundException>(ex);
            Assert.Contains(library, missing.Message);
        }

        [Fact]
        public void PanoramaStateEventForAPlainListenerIsIgnored()
        {
            // A plain listener is connected to the driver but, overriding nothing, is not registered.
            var stateChange = (IPanoramaStateListenerProxy.SwigDelegateIPanoramaStateListenerProxy_0)typeof(IPanoramaStateListenerProxy)
                .GetField("swigDelegate0", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            Assert.Null(Record.Exception(() => stateChange(new IntPtr(1), new IntPtr(2))));
        }

        /// <summary>
        /// A GNSS sensor that reports itself connected; no native sensor is behind it.
        /// </summary>
        private class ConnectedGnssSensor : Brimeto.Brasatec.DriverProxy.Gnss.Bridge.ProxyGnssSensor
        {
            private ConnectedGnssSensor() : base(null)
            {
            }

            public override ConnectionState ConnectionState => ConnectionState.Connected;
        }
    }
}
