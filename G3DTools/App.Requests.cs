using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Melvovex;
using Melvovex.Calc;
using Melvovex.Communicate;
using ContainerDefine;
using MessageDefine;
using G3DTools.Sensor;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Data = G3DTools.Sensor.SensorDataManager;

namespace G3DTools
{
    public partial class App
    {
        /// <summary>
        /// Serves a request of the client layer with the G3DTools.Sensor manager it names. Status 0
        /// is success; a getter's value is the response's Data. Control requests succeed when the
        /// manager took the command (most commands run later, on the sensor command queue).
        /// </summary>
        public static ResponseMessage SendCoreRequest(MessageCode code, object data)
        {
            // A bad data value fails here, not in the caller: a wrong boxed type throws
            // InvalidCastException, a short array IndexOutOfRangeException, and the catch turns
            // either into status 1.
            try
            {
                switch (code)
                {
                    // Connection
                    case MessageCode.IsConnecting: return Value(code, ConnectionManager.IsConnecting);
                    case MessageCode.IsConnected: return Value(code, ConnectionManager.IsConnected);
                    case MessageCode.CanCableConnect: return Value(code, ConnectionManager.CheckCableConnect());
                    // GetResult rethrows an exception from the task as itself, not wrapped in
                    // AggregateException, so it is logged with its own type below.
                    case MessageCode.Connect: return Result(code, Run(() => ConnectionManager.Connect((string)data)));
                    case MessageCode.CableConnect: return Result(code, Run(() => ConnectionManager.CableConenct()));
                    case MessageCode.CancelConnect: return Result(code, ConnectionManager.CancelConnect());
                    case MessageCode.Disconnect: return Result(code, ConnectionManager.Disconnect());
                    case MessageCode.SearchAvailableNetworks:
                        // Only the SSID of each network found goes back, in the order listed.
                        return Value(code, Run(() => ConnectionManager.SearchAvailableNetwork()).Select(x => x.SSID).ToArray());
                    case MessageCode.GetConnectionState: return Value(code, ToConnectionState(Data.ConnectionState));
                    // Only stores the SSID; no connection starts here.
                    case MessageCode.SetTargetSsid: Data.ConnectDevice = (string)data; break;

                    // Instrument information and power
                    case MessageCode.GetName: return Value(code, SensorManager.Name);
                    case MessageCode.GetModel: return Value(code, SensorManager.Model);
                    case MessageCode.GetSerialNumber: return Value(code, SensorManager.SerialNumber);
                    case MessageCode.GetFwNumber: return Value(code, SensorManager.FwNumber);
                    // A null power source is not IExternalPower, so it reads as false.
                    case MessageCode.IsExternalBattery: return Value(code, StatusManager.GetCurrentSensorPowerSource() is IExternalPower);
                    case MessageCode.GetInternalBatteryLevel:
                        // 0 comes back both for an empty battery and when the source is null or
                        // not an IBattery.
                        return Value(code, (StatusManager.GetCurrentSensorPowerSource() as IBattery)?.Level ?? 0);

                    // Measurement and tracking: the stored count limits the readings; -1 keeps a
                    // reading that arrives after a cancel or stop from starting another measurement.
                    case MessageCode.StartMeasurement:
                        // Set before starting, so a reading that comes at once already sees the
                        // count.
                        Data.SetMeasureCount(Data.MeasCnt);
                        return Result(code, MeasurementManager.StartMeasurement());
                    case MessageCode.CancelMeasurement:
                        Data.SetMeasureCount(-1);
                        return Result(code, MeasurementManager.CancelMeasurement());
                    case MessageCode.IsMeasuring: return Value(code, MeasurementManager.IsMeasuring);
                    case MessageCode.StartTracking:
                        Data.IsTracking = true;
                        Data.SetMeasureCount(Data.MeasCnt);
                        return Result(code, TrackingManager.StartTracking());
                    case MessageCode.StopTracking:
                        Data.SetMeasureCount(-1);
                        Data.IsTracking = false;
                        return Result(code, TrackingManager.StopTracking());
                    case MessageCode.IsTracking: return Value(code, TrackingManager.IsTracking);
                    // The value kept in Data.Sd, not a new measurement.
                    case MessageCode.GetDistance: return Value(code, Data.Sd);

                    // Targets and search
                    case MessageCode.IsPrismTarget: return Value(code, TargetsManager.IsPrism);
                    case MessageCode.IsAutoLockOn: return Value(code, TargetsManager.IsAutoLockOn);
                    case MessageCode.ChangeTargetPrism: return Result(code, TargetsManager.SetPrismTarget(WorkingMode.Standard));
                    case MessageCode.ChangeTargetPrismAutoLockOn: return Result(code, TargetsManager.SetPrismTarget(WorkingMode.Autolock));
                    case MessageCode.ChangeTargetReflector: return Result(code, TargetsManager.SetDirectReflexTarget((bool)data));
                    // Unboxing needs the exact type: data must be a boxed double, and a boxed int
                    // or float throws and fails the request. The same holds for every (double),
                    // (int) and (bool) cast of data here.
                    case MessageCode.SetLostTargetFollowTime: Data.LostTargetFollowTime = (double)data; break;
                    // For the two-value requests data must be a double[] with both indexes
                    // present; extra elements are ignored.
                    case MessageCode.StartSearch: return Result(code, TargetsManager.StartSearch(((double[])data)[0], ((double[])data)[1]));
                    case MessageCode.CancelSearch: return Result(code, TargetsManager.CancelSearch());

                    // Turning, face change and joystick
                    case MessageCode.TurnToHorizontal: return Result(code, ServoManager.TurnToHorizontal((double)data));
                    case MessageCode.TurnToVertical: return Result(code, ServoManager.TurnToVertical((double)data));
                    case MessageCode.TurnToAngles: return Result(code, ServoManager.TurnToAngles(((double[])data)[0], ((double[])data)[1]));
                    case MessageCode.TurnToPixel:
                        var angles = VisionManager.PixelToAngles(((double[])data)[0], ((double[])data)[1]);
                        // When no angles come back (null), the request fails without turning, as
                        // && skips the turn.
                        return Result(code, angles != null && ServoManager.TurnToAngles(angles.HorizontalAngle, angles.VerticalAngle));
                    case MessageCode.GetTurnToState:
                        // Only Turning reads as turning; every other servo state reads as none.
                        return Value(code, ServoManager.ServoState == TurnToState.Turning ? em_TurnToState.EM_TURNTO_TURNING : em_TurnToState.EM_TURNTO_NONE);
                    case MessageCode.ChangeFace: return Result(code, ServoManager.ChangeFace());
                    case MessageCode.StartJoystickUp: return Result(code, JoystickManager.StartJoystick(DirectionPreset.Up, (double)data));
                    case MessageCode.StartJoystickDown: return Result(code, JoystickManager.StartJoystick(DirectionPreset.Down, (double)data));
                    case MessageCode.StartJoystickLeft: return Result(code, JoystickManager.StartJoystick(DirectionPreset.Left, (double)data));
                    case MessageCode.StartJoystickRight: return Result(code, JoystickManager.StartJoystick(DirectionPreset.Right, (double)data));
                    case MessageCode.StopJoystick: return Result(code, JoystickManager.StopJoystick());
                    case MessageCode.GetTrackSpeedMaximum: return Value(code, JoystickManager.TrackSpeedMaximum);
                    case MessageCode.GetTurningState:
                        // Here the default goes the other way: only Stopped reads as not turning,
                        // any other state as turning.
                        return Value(code, JoystickManager.TurnState == TurningState.Stopped ? em_TurningState.EM_TURNING_NOTTURNING : em_TurningState.EM_TURNING_TURNING);

                    // Angles
                    case MessageCode.SetHorizontalAngle: return Result(code, AngleManager.SetHorizontalAngle((double)data));
                    case MessageCode.EnableIdleAngles: AngleManager.IsEnableSrm = (bool)data; break;

                    // Tilt and compensator
                    case MessageCode.IsEnabledCompensator: return Value(code, TiltManager.IsEnabledCompensator);
                    case MessageCode.EnableCompensator: return Result(code, TiltManager.EnableCompensator());
                    case MessageCode.DisableCompensator: return Result(code, TiltManager.DisableCompensator());
                    case MessageCode.GetTiltState: return Value(code, ToTiltState(TiltManager.TiltState));

                    // Target light
                    case MessageCode.LightOn: return Result(code, LightManager.LightOn());
                    case MessageCode.LightOff: return Result(code, LightManager.LightOff());
                    case MessageCode.LightFlash: return Result(code, LightManager.LightFlash());
                    case MessageCode.IsLightOn: return Value(code, LightManager.IsLightOn);
                    case MessageCode.IsLightFlash: return Value(code, LightManager.IsLightFlash);

                    // Live view
                    case MessageCode.GetZoomLevel: return Value(code, VisionManager.ZoomLevel);
                    case MessageCode.GetMaxZoomLevel: return Value(code, VisionManager.MaxZoomLevel);
                    case MessageCode.GetMinZoomLevel: return Value(code, VisionManager.MinZoomLevel);
                    case MessageCode.GetBrightness: return Value(code, VisionManager.Brightness);
                    case MessageCode.GetSharpness: return Value(code, VisionManager.Sharpness);
                    case MessageCode.GetWhiteBalance: return Value(code, ToWhiteBalance(VisionManager.WhiteBalance));
                    case MessageCode.IsFacePosition: return Value(code, VisionManager.IsFlipped);
                    case MessageCode.GetHorizontalFieldOfView: return Value(code, VisionManager.HorizontalFieldOfView);
                    case MessageCode.GetVerticalFieldOfView: return Value(code, VisionManager.VerticalFieldOfView);
                    case MessageCode.IsEnableFocus: return Value(code, VisionManager.IsEnableFocus);
                    case MessageCode.ChangeFocusToAuto: return Result(code, VisionManager.ChangeFocusMode(true));
                    case MessageCode.ChangeFocusToManual: return Result(code, VisionManager.ChangeFocusMode(false));
                    case MessageCode.SetFocusDistance: return Result(code, VisionManager.SetFocusDistance((double)data));

                    // Stored settings. Air pressure and temperature are the instrument's readings
                    // while it gives them, the stored values otherwise.
                    case MessageCode.GetIsTracking: return Value(code, Data.IsTracking);
                    case MessageCode.SetIsTracking: Data.IsTracking = (bool)data; break;
                    case MessageCode.GetIsPrism: return Value(code, Data.IsPrism);
                    // Cast by numeric value between the two enums, as is PrismType below, so each
                    // pair must keep the same values.
                    case MessageCode.GetAutoLockState: return Value(code, (em_AutoLockState)Data.AutoLockState);
                    case MessageCode.GetSearchAngles:
                        // Horizontal first, vertical second, the order SetSearchAngles reads.
                        return Value(code, new[] { Data.SearchAngles.HorizontalAngle, Data.SearchAngles.VerticalAngle });
                    case MessageCode.SetSearchAngles: Data.SearchAngles = new SphericalAngles(((double[])data)[0], ((double[])data)[1]); break;
                    case MessageCode.GetPrismType: return Value(code, (em_PrismType)Data.PrismType);
                    // data must be a boxed em_PrismType; it is then converted to PrismType by
                    // value.
                    case MessageCode.SetPrismType: Data.PrismType = (PrismType)(em_PrismType)data; break;
                    case MessageCode.GetPrismConst: return Value(code, Data.PrismConst);
                    case MessageCode.SetPrismConst: Data.PrismConst = (int)data; break;
                    case MessageCode.GetNonPrismConst: return Value(code, Data.NonPrismConst);
                    case MessageCode.SetNonPrismConst: Data.NonPrismConst = (int)data; break;
                    case MessageCode.GetNonPrismStdDev: return Value(code, Data.NonPrismStdDev);
                    case MessageCode.SetNonPrismStdDev: Data.NonPrismStdDev = (int)data; break;
                    case MessageCode.GetVerticalOffset: return Value(code, Data.VerticalOffset);
                    case MessageCode.SetVerticalOffset: Data.VerticalOffset = (VerticalOffset)data; break;
                    case MessageCode.GetAngleDisplayDigits: return Value(code, Data.MinimumAngleSecond);
                    // data must be a boxed Second, matching what GetAngleDisplayDigits returns.
                    case MessageCode.SetAngleDisplayDigits: Data.MinimumAngleSecond = (Second)data; break;
                    case MessageCode.GetLostTargetFollowTime: return Value(code, Data.LostTargetFollowTime);
                    case MessageCode.GetAutoSearch: return Value(code, Data.AutoSearch);
                    case MessageCode.SetAutoSearch: Data.AutoSearch = (bool)data; break;
                    case MessageCode.GetPressure:
                        var pressure = StatusManager.GetPressure();
                        return Value(code, double.IsNaN(pressure) ? Data.Pressure : pressure);
                    case MessageCode.SetPressure: Data.Pressure = (double)data; break;
                    case MessageCode.GetTemperature:
                        var temperature = StatusManager.GetTemperature();
                        return Value(code, double.IsNaN(temperature) ? Data.Temperature : temperature);
                    case MessageCode.SetTemperature: Data.Temperature = (double)data; break;
                    case MessageCode.GetEnableWeather: return Value(code, Data.EnableWeather);
                    case MessageCode.SetEnableWeather: Data.EnableWeather = (bool)data; break;
                    case MessageCode.GetMeasCnt: return Value(code, Data.MeasCnt);
                    case MessageCode.SetMeasCnt: Data.MeasCnt = (int)data; break;
                    case MessageCode.GetJoystickSpeed: return Value(code, Data.JoystickSpeed);
                    case MessageCode.SetJoystickSpeed: Data.JoystickSpeed = (int)data; break;
                    case MessageCode.GetNonPrismMeasureMaxRange: return Value(code, Data.NonPrismMeasureMaxRange);
                    case MessageCode.SetNonPrismMeasureMaxRange: Data.NonPrismMeasureMaxRange = (int)data; break;
                    case MessageCode.GetNonPrismMeasureMinRange: return Value(code, Data.NonPrismMeasureMinRange);
                    case MessageCode.SetNonPrismMeasureMinRange: Data.NonPrismMeasureMinRange = (int)data; break;
                    case MessageCode.GetLiveViewLocation: return Value(code, new[] { Data.LiveViewLocation.X, Data.LiveViewLocation.Y });
                    // X first, Y second, the order GetLiveViewLocation returns.
                    case MessageCode.SetLiveViewLocation: Data.LiveViewLocation = new Point(((double[])data)[0], ((double[])data)[1]); break;
                    case MessageCode.GetStationNo: return Value(code, Data.StationNo);
                    case MessageCode.SetStationNo: Data.StationNo = (int)data; break;
                    case MessageCode.GetStationName: return Value(code, Data.StationName);
                    case MessageCode.SetStationName: Data.StationName = (string)data; break;
                    case MessageCode.GetStationXyz: return Value(code, ToArray(Data.StationXyz));
                    // ToXyz needs at least three elements, in the X, Y, Z order ToArray writes
                    // them.
                    case MessageCode.SetStationXyz: Data.StationXyz = ToXyz((double[])data); break;
                    case MessageCode.GetBacksightNo: return Value(code, Data.BacksightNo);
                    case MessageCode.SetBacksightNo: Data.BacksightNo = (int)data; break;
                    case MessageCode.GetBacksightName: return Value(code, Data.BacksightName);
                    case MessageCode.SetBacksightName: Data.BacksightName = (string)data; break;
                    case MessageCode.GetBacksightXyz: return Value(code, ToArray(Data.BacksightXyz));
                    case MessageCode.SetBacksightXyz: Data.BacksightXyz = ToXyz((double[])data); break;
                    case MessageCode.GetStationHi: return Value(code, Data.StationHi);
                    case MessageCode.SetStationHi: Data.StationHi = (double)data; break;
                    case MessageCode.GetDirectionAngle: return Value(code, Data.DirectionAngle);
                    case MessageCode.SetDirectionAngle: Data.DirectionAngle = (double)data; break;
                    case MessageCode.GetCrosshairWeight: return Value(code, Data.CrosshairWeight);
                    case MessageCode.SetCrosshairWeight: Data.CrosshairWeight = (int)data; break;
                    case MessageCode.GetCrosshairLength: return Value(code, Data.CrosshairLength);
                    case MessageCode.SetCrosshairLength: Data.CrosshairLength = (int)data; break;
                    case MessageCode.GetCrosshairSize: return Value(code, Data.CrosshairSize);
                    case MessageCode.SetCrosshairSize: Data.CrosshairSize = (int)data; break;
                    case MessageCode.GetIsCentering: return Value(code, Data.IsCentering);
                    case MessageCode.SetIsCentering: Data.IsCentering = (bool)data; break;

                    // Codes not served here, the live view ones included, fail with status 1.
                    default: return Result(code, false);
                }

                // Reached only by the setters that break out of the switch; short of an exception
                // they cannot fail, so they report success.
                return Result(code, true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"SendCoreRequest() : Code=[{code}]");
                return Result(code, false);
            }
        }

        /// <summary>
        /// Serves a live view request with <see cref="VisionManager"/>: the video streams and their
        /// settings.
        /// </summary>
        public static ResponseMessage SendVisionRequest(MessageCode code, object data)
        {
            try
            {
                switch (code)
                {
                    // The plummet stream always gets 1 as its second argument; the tele stream
                    // takes it from data as a boxed int.
                    case MessageCode.PlummetVideo: return Result(code, VisionManager.StartVideo(CameraInformation.Plummet, 1));
                    case MessageCode.DefaultVideo: return Result(code, VisionManager.StartVideo(CameraInformation.Tele, (int)data));
                    case MessageCode.ChangeZoom: return Result(code, VisionManager.ChangeZoom((int)data));
                    case MessageCode.ChangeBrightness: return Result(code, VisionManager.ChangeBrightness((int)data));
                    case MessageCode.ChangeSharpness: return Result(code, VisionManager.ChangeSharpness((int)data));
                    case MessageCode.ChangeWhiteBalance:
                        return Result(code, VisionManager.ChangeWhiteBalance(ToWhiteBalance((em_WhiteBalanceType)data)));
                    default: return Result(code, false);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"SendVisionRequest() : Code=[{code}]");
                return Result(code, false);
            }
        }

        private static ResponseMessage Result(MessageCode code, bool isSuccess)
        {
            // Status 0 is success and 1 failure; the response carries the code but no value.
            return new ResponseMessage(new RequestMessage((long)code), isSuccess ? 0L : 1L);
        }

        private static ResponseMessage Value(MessageCode code, object value)
        {
            // Always status 0, even when the value is null or a fallback such as the 0 battery
            // level.
            return new ResponseMessage(new RequestMessage((long)code, value), 0L);
        }

        /// <summary>
        /// Waits for a connection task on the thread pool, so a caller on the UI thread does not
        /// block the continuations it waits for.
        /// </summary>
        private static T Run<T>(Func<Task<T>> task) => Task.Run(task).GetAwaiter().GetResult();

        private static double[] ToArray(Xyz xyz) => new[] { xyz.X, xyz.Y, xyz.Z };

        /// <summary>
        /// Elements past the third are ignored.
        /// </summary>
        private static Xyz ToXyz(double[] xyz) => new Xyz(xyz[0], xyz[1], xyz[2]);

        /// <summary>
        /// Only Ok counts as level; every other state flags the tilt.
        /// </summary>
        private static em_TiltState ToTiltState(TiltState state)
        {
            return state == TiltState.Ok ? em_TiltState.TiltState_Invalid : em_TiltState.TiltState_OutOfRange;
        }

        /// <summary>
        /// Unknown maps to State_UnConnect; Disconnected and any other state not listed become
        /// State_Disconnectd.
        /// </summary>
        private static em_ConnectionState ToConnectionState(ConnectionState state)
        {
            switch (state)
            {
                case ConnectionState.Connecting: return em_ConnectionState.State_Connecting;
                case ConnectionState.Connected: return em_ConnectionState.State_Connected;
                case ConnectionState.Disconnecting: return em_ConnectionState.State_Disconnecting;
                case ConnectionState.Unknown: return em_ConnectionState.State_UnConnect;
                default: return em_ConnectionState.State_Disconnectd;
            }
        }

        /// <summary>
        /// Any type not listed, Automatic among them, reads as auto.
        /// </summary>
        private static em_WhiteBalanceType ToWhiteBalance(WhiteBalanceType type)
        {
            switch (type)
            {
                case WhiteBalanceType.Daylight: return em_WhiteBalanceType.EM_WHITEBALANCE_DAYLIGHT;
                case WhiteBalanceType.Cloudy: return em_WhiteBalanceType.EM_WHITEBALANCE_CLOUDY;
                case WhiteBalanceType.LightBulb: return em_WhiteBalanceType.EM_WHITEBALANCE_INCANDESCENT;
                default: return em_WhiteBalanceType.EM_WHITEBALANCE_AUTO;
            }
        }

        /// <summary>
        /// Inverse of the map above; an unlisted value becomes Automatic, so a round trip turns any
        /// type not listed into Automatic.
        /// </summary>
        private static WhiteBalanceType ToWhiteBalance(em_WhiteBalanceType type)
        {
            switch (type)
            {
                case em_WhiteBalanceType.EM_WHITEBALANCE_DAYLIGHT: return WhiteBalanceType.Daylight;
                case em_WhiteBalanceType.EM_WHITEBALANCE_CLOUDY: return WhiteBalanceType.Cloudy;
                case em_WhiteBalanceType.EM_WHITEBALANCE_INCANDESCENT: return WhiteBalanceType.LightBulb;
                default: return WhiteBalanceType.Automatic;
            }
        }
    }
}
