/*
 * Represents a camera-equipped total station sensor: the constructor creates the connection and
 * the instrument wrapper. DoConnect runs an ordered handshake: it registers the device, connects
 * the camera devices, resets defaults and reads capabilities, rebuilds the interface list and
 * synchronizes state. Two flags record which handshake steps finished, and DoDisconnect uses them
 * to undo only those steps in reverse order, each in its own try block. A failure or cancellation
 * during connect runs a clean disconnect and rethrows. When the link comes back, state
 * synchronization is tried up to three times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.XNPCommon;
using Brimeto.Brasatec.Driver.XNPCommon.Implementation;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace App.Variables
{
    internal class XnpCameraSensor : SensorBase<SallnicusTotalStation, InstrumentFeature>
    {
        /// <summary>
        /// Set once RegisterDevice succeeds; it gates scanner disconnect, lock clearing and
        /// unregistering in DoDisconnect.
        /// </summary>
        private bool isScannerConnected;
        /// <summary>
        /// Set once the first camera connect succeeds, so DoDisconnect also disconnects both camera
        /// devices if the plummet connect then fails.
        /// </summary>
        private bool areCameraDevicesConnected;
        public CameraInformation CameraInformation { set; get; }
        public XnpCameraSensor(DriverBase driver)
            : base(driver)
        {
            XnpConnection = new Connection(typeof(XnpCameraSensor).GetTypeInfo().Assembly, driver);

            InitXnpConnection();

            Instrument = new SallnicusTotalStation(this);
        }

        /// <summary>
        /// Cleans every ICleanable interface in the list and empties it. It then adds the
        /// interfaces that are always present, followed by those whose instrument feature Supports
        /// reports. For example, CameraInterface is added if any one of the four camera features is
        /// supported, and TargetControl with TargetAimingAdapter if any one of the three target
        /// features is. Because the list is filled in place, the caller's collection holds the new
        /// set.
        /// </summary>
        private void ReplaceInterfaces(List<IBrasatecInterface> currentInterfaces)
        {
            foreach (var cleanable in currentInterfaces.OfType<ICleanable>())
            {
                cleanable.Clean();
            }
            currentInterfaces.Clear();

            // Add interfaces to the sensor
            currentInterfaces.Add(new SensorPropertyAdapter(this));
            currentInterfaces.Add(new PpmCorrectionParameter(this));

            if (Instrument.Supports(InstrumentFeature.WifiConfiguration))
            {
                currentInterfaces.Add(new BrasatecWifiConfiguration(Instrument));
            }

            currentInterfaces.Add(new StartupConfigurationAdapter(this));
            currentInterfaces.Add(new RadioConfigurationControl(this));
            currentInterfaces.Add(new AuthenticationAdapter(this));
            currentInterfaces.Add(new BrasatecPower(Instrument, this));

            if (Instrument.Supports(InstrumentFeature.Pressure))
            {
                currentInterfaces.Add(new PressureSensor(this));
                currentInterfaces.Add(new TemperatureSensor(this));
            }

            currentInterfaces.Add(new CalibrationService(this));
            currentInterfaces.Add(new CorrectionValues(this));

            if (Instrument.Supports(InstrumentFeature.Servo))
            {
                currentInterfaces.Add(new HorizontalAngleOffsetControl(this));
                currentInterfaces.Add(new ServoAdapter(this));
                currentInterfaces.Add(new FaceControl(this));
                currentInterfaces.Add(new JoystickDriver(this));
            }

            if (Instrument.Supports(InstrumentFeature.Tilt))
            {
                currentInterfaces.Add(new TiltSensor(this));
                currentInterfaces.Add(new TiltCompensator(this));
            }

            currentInterfaces.Add(new IdleAnglesStreaming(this));

            if (Instrument.Supports(InstrumentFeature.TargetAiming) ||
                Instrument.Supports(InstrumentFeature.PrismTarget) ||
                Instrument.Supports(InstrumentFeature.ActiveTarget))
            {
                currentInterfaces.Add(new TargetControl(this));
                currentInterfaces.Add(new TargetAimingAdapter(this));
            }

            currentInterfaces.Add(new TotalStationMeasurement(this));
            currentInterfaces.Add(new TotalStationTracker(this));
            currentInterfaces.Add(new SearchAdapter(this));

            if (Instrument.Supports(InstrumentFeature.Scanning))
            {
                currentInterfaces.Add(new PointCloudScanner(this));
            }

            if (Instrument.Supports(InstrumentFeature.OverviewCamera) ||
                Instrument.Supports(InstrumentFeature.TelescopeCamera) ||
                Instrument.Supports(InstrumentFeature.PanoramaCamera) ||
                Instrument.Supports(InstrumentFeature.SecondCamera))
            {
                currentInterfaces.Add(new CameraInterface(this));
            }

            if (Instrument.Supports(InstrumentFeature.StatusLight))
            {
                currentInterfaces.Add(new StatusLightAdapter(this));
            }
        }

        protected override void DoConnect(LinkInfo linkInfo, ProgressCallback callback)
        {
            base.DoConnect(linkInfo, callback);

            // After a restarted connection, the handshake and interface rebuild are skipped,
            // leaving the flags and the interface list as they were.
            if (XnpConnection.IsConnectionRestarted)
            {
                return;
            }

            try
            {
                // Clearing both flags first means a failure partway through leaves them describing
                // only the steps that completed.
                isScannerConnected = areCameraDevicesConnected = false;

                Instrument.RegisterDevice();
                isScannerConnected = true;

                callback.ThrowIfCanceled();  // Cancelation point

                Instrument.ConnectCameraDevice();
                areCameraDevicesConnected = true;

                callback.ThrowIfCanceled();  // Cancelation point

                Instrument.ConnectPlummetCameraDevice();
                areCameraDevicesConnected = true;

                callback.ThrowIfCanceled();  // Cancelation point

                Instrument.ResetDefaults();
                Instrument.ReadCapabilities();

                ReplaceInterfaces(Interfaces);

                Instrument.SynchronizeState(false);
                Instrument.ConfirmLinkReady();
                Instrument.ConnectXnpScanner();

                // TargetControl exists only if a target feature was supported when the interfaces
                // were rebuilt; in that case it is given the instrument's current target.
                var targetControl = GetInterfaceInternal<TargetControl>();
                if (targetControl != null)
                {
                    ITarget target;
                    Instrument.GetTarget(out target, targetControl);
                    targetControl.AssignTarget(target);
                }

                callback.ThrowIfCanceled();  // Cancelation point
            }
            catch (Exception)
            {
                // Undoes whatever steps the flags record, then rethrows the original exception
                // with its stack trace. Exceptions from the cancellation points take the same
                // path.
                DoDisconnect(DisconnectMode.CleanDisconnect);
                throw;
            }
        }

        protected override bool OnLinkReestablished()
        {
            return RestartCMCore(3);
        }

        /// <summary>
        /// Decrements before each attempt and recurses on failure while the count stays positive.
        /// With 3, attempts run at counts 2, 1 and 0, and a third failure returns false. Any value
        /// of 1 or less allows a single attempt.
        /// </summary>
        private bool RestartCMCore(int restarts)
        {
            restarts--;
            try
            {
                Instrument.SynchronizeState(true);
            }
            catch (Exception)
            {
                if (restarts > 0)
                {
                    return RestartCMCore(restarts);
                }

                return false;
            }

            return true;
        }

        protected override void DoDisconnect(DisconnectMode mode)
        {
            // A CleanDisconnectRestart skips all device teardown and goes straight to the base
            // disconnect, leaving both flags unchanged.
            if (mode != DisconnectMode.CleanDisconnectRestart)
            {
                // Disconnect fubars will cause some issues.
                try
                {
                    if (isScannerConnected)
                    {
                        // Scanner release and lock clearing are sent only while the connection is
                        // still up.
                        if (XnpConnection.IsConnected)
                        {
                            Instrument.DisconnectXnpScanner();
                            Instrument.ClearStationLock();
                        }
                    }
                }
                catch (Exception)
                {
                    //Pass
                }
                
                try
                {
                    if (areCameraDevicesConnected)
                    {
                        Instrument.DisconnectPlummetCameraDevice();
                        Instrument.DisconnectCameraDevice();
                    }
                    // Reached only if the disconnect calls do not throw; otherwise the flag stays
                    // true.
                    areCameraDevicesConnected = false;
                }
                catch (Exception)
                {
                    //pass
                }
                try
                {
                    // The scanner flag is cleared here rather than in the first block, so it still
                    // shows the registration when deciding whether to unregister.
                    if (isScannerConnected)
                    {
                        Instrument.UnregisterDevice();
                    }
                    isScannerConnected = false;
                }
                catch (Exception)
                {
                    //pass
                }
            }
            base.DoDisconnect(mode);
        }
    }
}
