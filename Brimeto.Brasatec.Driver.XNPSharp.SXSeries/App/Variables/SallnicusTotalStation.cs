/*
 * Wraps a total-station instrument reached over an XNP connection, whose calibration data and
 * device status come from request/response exchanges on that connection. The constructor passes
 * the sensor's connection to the base class, keeps the sensor for later registration, and wires
 * three processing queues to their work and error handlers. ResetDefaults writes fixed calibration
 * values, and ReadCapabilities overwrites most of them from instrument replies. The public
 * properties read those calibration fields back. RegisterDevice must run before UnregisterDevice,
 * and BuildStatus sends follow-up requests only when the first reply calls for them.
 */
using System;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Brasatec.Driver.XNPCommon;
using Brimeto.Xnp.Wrapper;

namespace App.Variables
{
    internal partial class SallnicusTotalStation : SallnicusInstrument
    {
        private const int ZeroOffset = 0;

        private const int ResponseLength = 23;

        private const int FirstIndex = 0;

        private const int FrameLength = 24;

        private const int BaseIndex = 0;

        private const int ChannelCount = 16;

        private readonly XnpCameraSensor host;

        private readonly System.Collections.Generic.List<int> ignoredCodes = new System.Collections.Generic.List<int>();

        private string firmwareVersion;

        private readonly System.Collections.Generic.List<int> completedIds = new System.Collections.Generic.List<int>();

        private string currentPath;

        private IXnpDeviceHandler cameraDeviceHandle;

        private IXnpDeviceHandler plummetDeviceHandle;

        private IXnpDeviceHandler deviceHandle;

        private Brimeto.Brasatec.Interfaces.Scanner.Points.PointFormatType pointFormat;

        private CalibrationData calibration;

        private CalibrationData2 calibration2;

        /// <summary>
        /// The three queues are readonly and created in the constructor, and Dispose stops all
        /// three.
        /// </summary>
        private readonly Brimeto.Brasatec.ProcessingQueue<ScanUpdateEvent> primaryQueue;

        private readonly Brimeto.Brasatec.ProcessingQueue<ImageDataEventArgs> captureQueue;

        private readonly Brimeto.Brasatec.ProcessingQueue<PanoramaUpdateEvent> eventQueue;

        private CameraController mainCamera;

        private CameraController plummetCamera;

        /// <summary>
        /// ResetDefaults subtracts KelvinOffset from this value, so its default temperature is
        /// 293.15 − 273.15 = 20.0.
        /// </summary>
        private const double ReferenceTemperatureKelvin = 293.15;

        private const double KelvinOffset = 273.15;

        private const double StandardPressureHpa = 1013.25;

        private bool isPaused = false;

        private OperatingMode2 activeSettings = OperatingMode2.b;

        /// <summary>
        /// The base class gets sensor.XnpConnection, and host keeps the sensor itself, so
        /// RegisterDevice and UnregisterDevice reach the connection through host.XnpConnection.
        /// </summary>
        public SallnicusTotalStation(XnpCameraSensor sensor)
            : base(sensor.XnpConnection)
        {
            host = sensor;
            primaryQueue = new Brimeto.Brasatec.ProcessingQueue<ScanUpdateEvent>();
            primaryQueue.WorkException += OnQueueError;
            primaryQueue.DoWork += OnWorkItemReady;
            captureQueue = new Brimeto.Brasatec.ProcessingQueue<ImageDataEventArgs>();
            // Only the capture queue gets a size limit of 2, and the other two queues keep the
            // ProcessingQueue default.
            captureQueue.MaxQueueSize = 2;
            captureQueue.WorkException += OnCaptureWorkError;
            captureQueue.DoWork += OnCaptureWork;
            eventQueue = new Brimeto.Brasatec.ProcessingQueue<PanoramaUpdateEvent>();
            eventQueue.WorkException += OnFileTransferError;
            eventQueue.DoWork += OnFileTransferWork;
        }

        /// <summary>
        /// When disposing is false, the method returns before touching the queues or cameras.
        /// Otherwise all queues are stopped before the cameras are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            primaryQueue.Stop();
            captureQueue.Stop();
            eventQueue.Stop();
            // MainCamera and PlummetCamera are disposed as a pair. Only MainCamera is checked, which
            // assumes both are set together.
            if (MainCamera != null)
            {
                MainCamera.Dispose();
                PlummetCamera.Dispose();
            }
        }

        /// <summary>
        /// Most of these properties read calibration fields that were last written by ResetDefaults
        /// or ReadCapabilities. Their values depend on which of the two ran most recently.
        /// </summary>
        internal double Latitude => calibration.f;

        internal double Longitude => calibration.g;

        /// <summary>
        /// CrossTiltOffset, CollimationHorizontal and CollimationVertical return constants and
        /// never read calibration.
        /// </summary>
        public double CrossTiltOffset => 0.0;

        public double LongTiltOffset => calibration.a;

        public double HeightOffset => calibration.b;

        public double CollimationHorizontal => 0.0;

        public double CollimationVertical => 6.283185307179586;

        public double SpanValue => calibration.c;

        public double Offset => calibration.d;

        public double ScaleValue => calibration.e;

        public string ProductName => calibration.z;

        public string AntennaSerial => calibration.aa;

        public string BoardSerial => calibration.ad;

        public string ModemSerial => calibration.ac;

        public string PukCode => calibration.ab;

        private CameraController MainCamera
        {
            get
            {
                return mainCamera;
            }
            set
            {
                mainCamera = value;
            }
        }

        private CameraController PlummetCamera
        {
            get
            {
                return plummetCamera;
            }
            set
            {
                plummetCamera = value;
            }
        }

        /// <summary>
        /// ResetDefaults leaves fields a through e and the string fields z and aa to ad unchanged.
        /// Properties such as LongTiltOffset, SpanValue and ProductName therefore keep whatever
        /// value they held before the call.
        /// </summary>
        internal void ResetDefaults()
        {
            calibration2.pressure = StandardPressureHpa;
            calibration2.temperature = ReferenceTemperatureKelvin - KelvinOffset;
            calibration2.distancePrecision = 0.001;
            calibration2.directionalPrecision = 0.001;
            // Setting f and g to -1.0 makes Latitude and Longitude both read -1.0 until
            // ReadCapabilities replaces them.
            calibration.f = -1.0;
            calibration.g = -1.0;
            calibration.h = 2.0;
            calibration.i = 5000.0;
            calibration.j = 0.0;
            calibration.k = 0.0;
            calibration.l = 0.0;
            calibration.m = 0.0;
            calibration.n = 0.0;
            calibration.o = 0.0;
            calibration.p = 0.0;
            calibration.q = 0.0;
            calibration.r = 0.0;
            calibration.s = 0.0;
            calibration.t = 0.0;
            calibration.u = 0.0;
            calibration.v = 0.0;
            calibration.w = 0.0;
            calibration.x = 0.0;
            calibration.y = 0.0;
        }

        /// <summary>
        /// ReadCapabilities makes two synchronous exchanges, one for instrument limits and one for
        /// sensor data, and then scans the connection's capability list. Each reply fills a
        /// separate group of calibration fields.
        /// </summary>
        internal void ReadCapabilities()
        {
            QueryPacket limitsRequest = new QueryPacket();
            SendRequestAndReceive(limitsRequest, out GetInstrumentLimitsV2Response2 limits);
            // Limits are not copied in order: a gets ThirdLimit, b FirstLimit, c SecondLimit, d
            // FifthLimit and e SixthLimit. FourthLimit is not read.
            calibration.a = (double)limits.ThirdLimit;
            calibration.b = (double)limits.FirstLimit;
            calibration.c = (double)limits.SecondLimit;
            calibration.d = (double)limits.FifthLimit;
            calibration.e = (double)limits.SixthLimit;
            ChannelPacket sensorRequest = new ChannelPacket();
            SendRequestAndReceive(sensorRequest, out SensorPacket sensor);
            // f and g both scale the same sensor.RawV value by fixed factors. For example, with RawV =
            // 10, f ≈ 2.6958 and g ≈ 9.3178.
            calibration.f = (double)sensor.RawV * 0.2695780903034789;
            calibration.g = (double)sensor.RawV * 0.9317755415316391;
            // h and i take TiltX and TiltY unscaled, replacing the defaults of 2.0 and 5000.0 set
            // by ResetDefaults.
            calibration.h = (double)sensor.TiltX;
            calibration.i = (double)sensor.TiltY;
            // Each of the four sets First, Third, Second and Fourth fills four consecutive calibration
            // fields in the word order Third, Fourth, First, Second.
            calibration.j = (double)sensor.FirstSet.ThirdWord;
            calibration.k = (double)sensor.FirstSet.FourthWord;
            calibration.l = (double)sensor.FirstSet.FirstWord;
            calibration.m = (double)sensor.FirstSet.SecondWord;
            calibration.n = (double)sensor.ThirdSet.ThirdWord;
            calibration.o = (double)sensor.ThirdSet.FourthWord;
            calibration.p = (double)sensor.ThirdSet.FirstWord;
            calibration.q = (double)sensor.ThirdSet.SecondWord;
            calibration.r = (double)sensor.SecondSet.ThirdWord;
            calibration.s = (double)sensor.SecondSet.FourthWord;
            calibration.t = (double)sensor.SecondSet.FirstWord;
            calibration.u = (double)sensor.SecondSet.SecondWord;
            calibration.v = (double)sensor.FourthSet.ThirdWord;
            calibration.w = (double)sensor.FourthSet.FourthWord;
            calibration.x = (double)sensor.FourthSet.FirstWord;
            calibration.y = (double)sensor.FourthSet.SecondWord;
            // Capability ids outside the five switch cases are skipped. If an id occurs twice, the
            // later entry's Serial wins. If an id is absent, its string field keeps its earlier
            // value.
            CapabilityV2[] actualCapabilities = Connection.ActualCapabilities;
            for (int i = 0; i < actualCapabilities.Length; i++)
            {
                CapabilityV2 capability = actualCapabilities[i];
                switch ((ushort)capability.Id)
                {
                    case 1026:
                        calibration.aa = (string)capability.Serial;
                        break;
                    case 1025:
                        calibration.z = (string)capability.Serial;
                        break;
                    case 1024:
                        calibration.ab = (string)capability.Serial;
                        break;
                    case 1023:
                        calibration.ac = (string)capability.Serial;
                        break;
                    case 1006:
                        calibration.ad = (string)capability.Serial;
                        break;
                }
            }
        }

        /// <summary>
        /// RegisterDevice registers client 16 with 0u and subscribes DispatchEventAsync to the
        /// returned handle's FiEvent. The handle it stores is what UnregisterDevice later checks.
        /// </summary>
        internal void RegisterDevice()
        {
            host.XnpConnection.RegisterClient(16, 0u, out deviceHandle);
            deviceHandle.FiEvent += DispatchEventAsync;
        }

        /// <summary>
        /// UnregisterDevice throws InvalidOperationException if RegisterDevice was never called. It
        /// also throws on a second call, because the first call clears deviceHandle.
        /// </summary>
        internal void UnregisterDevice()
        {
            if (deviceHandle == null)
            {
                throw new InvalidOperationException("Device handler object must not be null.");
            }

            // RemoveDevice is skipped when the connection has already dropped. The handler is
            // still unsubscribed and the handle cleared, so local cleanup happens either way.
            if (host.XnpConnection.IsConnected)
            {
                host.XnpConnection.RemoveDevice(16, 0u);
            }

            deviceHandle.FiEvent -= DispatchEventAsync;
            deviceHandle = null;
        }

        /// <summary>
        /// The feature value is cast straight to CapabilityId, so each InstrumentFeature member
        /// must share its numeric value with the matching CapabilityId.
        /// </summary>
        public bool Supports(InstrumentFeature feature)
        {
            return base.Supports((Brimeto.Core.CoreCommon.CapabilityId)feature);
        }

        /// <summary>
        /// BuildStatus fetches the task list once, and each flag is true when at least one task
        /// passes the matching CameraFilters predicate. Flag letters do not match filter letters:
        /// for example, FlagD uses MatchesKindE and FlagC uses MatchesKindB. Up to two more
        /// requests follow, depending on that list.
        /// </summary>
        private FeatureFlags BuildStatus()
        {
            PacketRequest request = new PacketRequest();
            SendRequestAndReceive(request, out PacketResponse response);
            FeatureFlags flags = new FeatureFlags();
            flags.FlagD = response.Tasks.Any(CameraFilters.Instance.MatchesKindE);
            flags.FlagI = response.Tasks.Any(CameraFilters.Instance.MatchesKindD);
            flags.FlagH = response.Tasks.Any(CameraFilters.Instance.MatchesKindG);
            flags.FlagG = response.Tasks.Any(CameraFilters.Instance.MatchesKindF);
            flags.FlagE = response.Tasks.Any(CameraFilters.Instance.MatchesKindC);
            flags.FlagC = response.Tasks.Any(CameraFilters.Instance.MatchesKindB);
            flags.FlagJ = response.Tasks.Any(CameraFilters.Instance.MatchesKindH);
            flags.FlagK = response.Tasks.Any(CameraFilters.Instance.MatchesKindI);
            flags.FlagM = response.Tasks.Any(CameraFilters.Instance.MatchesKindK);
            flags.FlagL = response.Tasks.Any(CameraFilters.Instance.MatchesKindJ);
            // The scan-state request is sent only when neither FlagE nor FlagL is set. Otherwise
            // FlagF keeps the value it had in a new FeatureFlags.
            if (!flags.FlagE && !flags.FlagL)
            {
                GetScanStateRequest scanStateRequest = new GetScanStateRequest();
                SendRequestAndReceive(scanStateRequest, out GetScanStateResponse scanState);
                // FlagF is true only when the reported scan state equals FrameKind.b. Any other
                // state gives false.
                flags.FlagF = scanState.State == FrameKind.b;
            }

            // The status request is sent only if a kind-A entry exists. Without one, FlagA and
            // FlagB are set to false explicitly. Both flags also require status.mActive to be true.
            if (response.Tasks.Any(CameraFilters.Instance.MatchesKindA))
            {
                StatusRequest statusRequest = new StatusRequest();
                SendRequestAndReceive(statusRequest, out StatusResponse status);
                // FlagB and FlagA share the same mActive test and differ only in the mode they
                // match, StatusKind.a or StatusKind.c. Because mMode cannot equal both values at
                // once, they are never both true.
                flags.FlagB = (bool)status.mActive && status.mMode == StatusKind.a;
                flags.FlagA = (bool)status.mActive && status.mMode == StatusKind.c;
            }
            else
            {
                flags.FlagB = false;
                flags.FlagA = false;
            }

            return flags;
        }
    }
}
