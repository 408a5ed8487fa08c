/*
 * Keeps a process-wide cache of instrument settings mirrored to a core process through
 * App.SendCoreRequest, and turns angle and distance readings into fixed-width text messages sent
 * with App.SendMessage. Initialize fills the cache from the core and must run before the cached
 * properties are read. After that, most setters write the field and push the new value to the
 * core, several only when it differs. Station, backsight, connection and auto-lock values are not
 * cached and cost a core request on every read. SetMeasureCount arms the count cap and tracking
 * throttle, and SetIdleAngles and SetMeasureData then update Ha, Va and Sd and send messages.
 */
using System;
using System.Windows;
using Melvovex.Calc;
using Melvovex.Communicate;
using Melvovex;
using Melvovex.TotalStation.Calc;
using MessageDefine;

namespace G3DTools
{
    public static class SensorDataManager
    {
        /// <summary>
        /// _measureCount counts readings sent since the last SetMeasureCount. _measureCountMax is
        /// the cap: 0 means no cap, -1 blocks every reading, and a positive value stops after that
        /// many.
        /// </summary>
        private static int _measureCount;
        private static int _measureCountMax;
        /// <summary>
        /// Drives the one-in-six throttle in SetMeasureData while tracking; SetMeasureCount sets it
        /// to -1 so the first two tracking readings both go out.
        /// </summary>
        private static int _trackingCnt;

        private static bool _isTracking;
        /// <summary>
        /// Pushes to the core only on a real change; Initialize writes the field directly so
        /// loading does not echo the value back.
        /// </summary>
        public static bool IsTracking
        {
            get => _isTracking;
            set
            {
                if (_isTracking != value)
                {
                    _isTracking = value;
                    SetContainerData(MessageCode.SetIsTracking, _isTracking);
                }
            }
        }

        /// <summary>
        /// Unlike the neighbouring settings, this is never sent to the core; it is only read from
        /// it in Initialize, and it selects PrismConst or NonPrismConst in SetMeasureData.
        /// </summary>
        public static bool IsPrism { get; set; }

        /// <summary>
        /// Read from the core on every access; if the request fails, GetContainerData yields the
        /// enum's zero value.
        /// </summary>
        public static em_AutoLockState AutoLockState => GetContainerData<em_AutoLockState>(MessageCode.GetAutoLockState);

        private static double[] _searchAngles;
        /// <summary>
        /// Sent on every assignment, even with the same array. SCH reads elements 0 and 1, so it
        /// needs at least two entries and throws if the array is null.
        /// </summary>
        public static double[] SearchAngles
        {
            get => _searchAngles;
            set { _searchAngles = value; SetContainerData(MessageCode.SetSearchAngles, _searchAngles); }
        }

        private static em_PrismType _prismType;
        /// <summary>
        /// PrismType, PrismConst, NonPrismConst and NonPrismStdDev are forwarded on every set,
        /// without the change check that the later settings use.
        /// </summary>
        public static em_PrismType PrismType
        {
            get => _prismType;
            set { _prismType = value; SetContainerData(MessageCode.SetPrismType, _prismType); }
        }

        private static int _prismConst;
        public static int PrismConst
        {
            get => _prismConst;
            set { _prismConst = value; SetContainerData(MessageCode.SetPrismConst, _prismConst); }
        }

        private static int _nonPrismConst;
        public static int NonPrismConst
        {
            get => _nonPrismConst;
            set { _nonPrismConst = value; SetContainerData(MessageCode.SetNonPrismConst, _nonPrismConst); }
        }

        /// <summary>
        /// SetMeasureData compares this threshold against the fourth reading value times 100 while
        /// tracking without a prism.
        /// </summary>
        private static int _nonPrismStdDev;
        public static int NonPrismStdDev
        {
            get => _nonPrismStdDev;
            set { _nonPrismStdDev = value; SetContainerData(MessageCode.SetNonPrismStdDev, _nonPrismStdDev); }
        }

        private static VerticalOffset _verticalOffset;
        public static VerticalOffset VerticalOffset
        {
            get => _verticalOffset;
            set
            {
                if (_verticalOffset != value)
                {
                    _verticalOffset = value;
                    SetContainerData(MessageCode.SetVerticalOffset, _verticalOffset);
                    // The vertical offset also feeds BasicCalc, so correction settings are
                    // reapplied.
                    SetCorrectionSettings();
                }
            }
        }

        private static Second _minimumAngleSecond;
        public static Second MinimumAngleSecond
        {
            get => _minimumAngleSecond;
            set
            {
                if (_minimumAngleSecond != value)
                {
                    _minimumAngleSecond = value;
                    SetContainerData(MessageCode.SetAngleDisplayDigits, _minimumAngleSecond);
                }
            }
        }

        private static double _lostTargetFollowTime;
        public static double LostTargetFollowTime
        {
            get => _lostTargetFollowTime;
            set
            {
                if (_lostTargetFollowTime != value)
                {
                    _lostTargetFollowTime = value;
                    SetContainerData(MessageCode.SetLostTargetFollowTime, _lostTargetFollowTime);
                    // Besides the core, the follow time goes to SensorControlManager, so both get
                    // the same value.
                    SensorControlManager.SetLostTargetFollowTime(_lostTargetFollowTime);
                }
            }
        }

        private static bool _autoSearch;
        public static bool AutoSearch
        {
            get => _autoSearch;
            set
            {
                if (_autoSearch != value)
                {
                    _autoSearch = value;
                    SetContainerData(MessageCode.SetAutoSearch, _autoSearch);
                }
            }
        }

        /// <summary>
        /// Pressure, Temperature and EnableWeather each rebuild the Correction settings after a
        /// change, because SetCorrectionSettings copies all three.
        /// </summary>
        private static double _pressure;
        public static double Pressure
        {
            get => _pressure;
            set
            {
                if (_pressure != value)
                {
                    _pressure = value;
                    SetContainerData(MessageCode.SetPressure, _pressure);
                    SetCorrectionSettings();
                }
            }
        }

        private static double _temperature;
        public static double Temperature
        {
            get => _temperature;
            set
            {
                if (_temperature != value)
                {
                    _temperature = value;
                    SetContainerData(MessageCode.SetTemperature, _temperature);
                    SetCorrectionSettings();
                }
            }
        }

        private static bool _enableWeather;
        public static bool EnableWeather
        {
            get => _enableWeather;
            set
            {
                if (_enableWeather != value)
                {
                    _enableWeather = value;
                    SetContainerData(MessageCode.SetEnableWeather, _enableWeather);
                    SetCorrectionSettings();
                }
            }
        }

        private static int _measCnt;
        public static int MeasCnt
        {
            get => _measCnt;
            set
            {
                if (_measCnt != value)
                {
                    _measCnt = value;
                    SetContainerData(MessageCode.SetMeasCnt, _measCnt);
                }
            }
        }

        private static int _joystickSpeed;
        public static int JoystickSpeed
        {
            get => _joystickSpeed;
            set
            {
                if (_joystickSpeed != value)
                {
                    _joystickSpeed = value;
                    SetContainerData(MessageCode.SetJoystickSpeed, _joystickSpeed);
                }
            }
        }

        private static int _nonPrismMeasureMaxRange;
        public static int NonPrismMeasureMaxRange
        {
            get => _nonPrismMeasureMaxRange;
            set
            {
                if (_nonPrismMeasureMaxRange != value)
                {
                    _nonPrismMeasureMaxRange = value;
                    SetContainerData(MessageCode.SetNonPrismMeasureMaxRange, _nonPrismMeasureMaxRange);
                }
            }
        }

        private static int _nonPrismMeasureMinRange;
        public static int NonPrismMeasureMinRange
        {
            get => _nonPrismMeasureMinRange;
            set
            {
                if (_nonPrismMeasureMinRange != value)
                {
                    _nonPrismMeasureMinRange = value;
                    SetContainerData(MessageCode.SetNonPrismMeasureMinRange, _nonPrismMeasureMinRange);
                }
            }
        }

        private static Point _liveViewLocation;
        public static Point LiveViewLocation
        {
            get => _liveViewLocation;
            set
            {
                // The point is sent to the core as a two-element double array [X, Y], the same
                // shape that Initialize reads back; it is sent on every set.
                _liveViewLocation = new Point(value.X, value.Y);
                SetContainerData(MessageCode.SetLiveViewLocation,
                    new double[] {_liveViewLocation.X, _liveViewLocation.Y});
            }
        }

        /// <summary>
        /// The station and backsight properties below keep no local copy: each get and set is a
        /// core request, and a failed get returns 0, null or default.
        /// </summary>
        public static int StationNo
        {
            get => GetContainerData<int>(MessageCode.GetStationNo);
            set => SetContainerData(MessageCode.SetStationNo, value);
        }

        public static string StationName
        {
            get => GetContainerData<string>(MessageCode.GetStationName);
            set => SetContainerData(MessageCode.SetStationName, value);
        }

        public static Xyz StationXyz
        {
            get
            {
                // If the core returns no data, xyz is null and the indexing below throws;
                // otherwise the array must hold X, Y, Z in that order, matching what the setter
                // sends.
                var xyz = GetContainerData<double[]>(MessageCode.GetStationXyz);
                return new Xyz(xyz[0], xyz[1], xyz[2]);
            }
            set => SetContainerData(MessageCode.SetStationXyz, new[] {value.X, value.Y, value.Z});
        }

        public static int BacksightNo
        {
            get => GetContainerData<int>(MessageCode.GetBacksightNo);
            set => SetContainerData(MessageCode.SetBacksightNo, value);
        }

        public static string BacksightName
        {
            get => GetContainerData<string>(MessageCode.GetBacksightName);
            set => SetContainerData(MessageCode.SetBacksightName, value);
        }

        public static Xyz BacksightXyz
        {
            get
            {
                var xyz = GetContainerData<double[]>(MessageCode.GetBacksightXyz);
                return new Xyz(xyz[0], xyz[1], xyz[2]);
            }
            set => SetContainerData(MessageCode.SetBacksightXyz,
                new[] {value.X, value.Y, value.Z});
        }

        public static double StationHi
        {
            get => GetContainerData<double>(MessageCode.GetStationHi);
            set => SetContainerData(MessageCode.SetStationHi, value);
        }

        public static double DirectionAngle
        {
            get => GetContainerData<double>(MessageCode.GetDirectionAngle);
            set => SetContainerData(MessageCode.SetDirectionAngle, value);
        }

        private static int _crosshairWeight;
        public static int CrosshairWeight
        {
            get => _crosshairWeight;
            set
            {
                if (_crosshairWeight != value)
                {
                    _crosshairWeight = value;
                    SetContainerData(MessageCode.SetCrosshairWeight, _crosshairWeight);
                }
            }
        }

        private static int _crosshairLength;
        public static int CrosshairLength
        {
            get => _crosshairLength;
            set
            {
                if (_crosshairLength != value)
                {
                    _crosshairLength = value;
                    SetContainerData(MessageCode.SetCrosshairLength, _crosshairLength);
                }
            }
        }

        private static int _crosshairSize;
        public static int CrosshairSize
        {
            get => _crosshairSize;
            set
            {
                if (_crosshairSize != value)
                {
                    _crosshairSize = value;
                    SetContainerData(MessageCode.SetCrosshairSize, _crosshairSize);
                }
            }
        }

        private static bool _isCentering;
        public static bool IsCentering
        {
            get => _isCentering;
            set
            {
                if (_isCentering != value)
                {
                    _isCentering = value;
                    SetContainerData(MessageCode.SetIsCentering, _isCentering);
                }
            }
        }

        public static em_ConnectionState ConnectionState => GetContainerData<em_ConnectionState>(MessageCode.GetConnectionState);

        /// <summary>
        /// These are the last rounded horizontal angle, vertical angle and slope distance, with the
        /// angles passed to MessageFormatAngle as radians; only SetIdleAngles and SetMeasureData
        /// change them.
        /// </summary>
        public static double Ha { get; private set; }
        public static double Va { get; private set; }
        public static double Sd { get; private set; }

        /// <summary>
        /// 観測データメッセージ
        /// </summary>
        public static string AVD =>
            MessageFormatAngle(Ha) + MessageFormatAngle(Sensor.SensorDataManager.VerticalAngleOffset(Va)) + MessageFormatDistance(Sd);
        /// <summary>
        /// 角度データメッセージ
        /// </summary>
        public static string ANG => MessageFormatAngle(Ha) + MessageFormatAngle(Sensor.SensorDataManager.VerticalAngleOffset(Va));
        /// <summary>
        /// Same text as ANG: the horizontal angle and the offset-adjusted vertical angle, with no
        /// distance field.
        /// </summary>
        public static string SRM => ANG;

        public static string SCH => MessageFormatAngle(SearchAngles[0]) + MessageFormatAngle(SearchAngles[1]);
        /// <summary>
        /// T_P joins the signed temperature field and the pressure field; PSM and PNP give the
        /// prism and non-prism constants as a sign character plus digits.
        /// </summary>
        public static string T_P => MessageFormatTemperature(Temperature) + MessageFormatPressure(Pressure);
        public static string PSM => MessageFormatConstant(PrismConst);
        public static string PNP => MessageFormatConstant(NonPrismConst);

        /// <summary>
        /// Copies every cached setting from the core straight into the backing fields, bypassing
        /// the setters so nothing is sent back, then applies the correction settings once. A failed
        /// read leaves the type's default. The live-view array is indexed directly, so a missing
        /// one throws here.
        /// </summary>
        public static void Initialize()
        {
            _isTracking = GetContainerData<bool>(MessageCode.GetIsTracking);
            IsPrism = GetContainerData<bool>(MessageCode.GetIsPrism);
            _searchAngles = GetContainerData<double[]>(MessageCode.GetSearchAngles);
            _prismType = GetContainerData<em_PrismType>(MessageCode.GetPrismType);
            _prismConst = GetContainerData<int>(MessageCode.GetPrismConst);
            _nonPrismConst = GetContainerData<int>(MessageCode.GetNonPrismConst);
            _nonPrismStdDev = GetContainerData<int>(MessageCode.GetNonPrismStdDev);
            _verticalOffset = GetContainerData<VerticalOffset>(MessageCode.GetVerticalOffset);
            _minimumAngleSecond = GetContainerData<Second>(MessageCode.GetAngleDisplayDigits);
            _lostTargetFollowTime = GetContainerData<double>(MessageCode.GetLostTargetFollowTime);
            _autoSearch = GetContainerData<bool>(MessageCode.GetAutoSearch);
            _pressure = GetContainerData<double>(MessageCode.GetPressure);
            _temperature = GetContainerData<double>(MessageCode.GetTemperature);
            _enableWeather = GetContainerData<bool>(MessageCode.GetEnableWeather);
            _measCnt = GetContainerData<int>(MessageCode.GetMeasCnt);
            _joystickSpeed = GetContainerData<int>(MessageCode.GetJoystickSpeed);
            _nonPrismMeasureMaxRange = GetContainerData<int>(MessageCode.GetNonPrismMeasureMaxRange);
            _nonPrismMeasureMinRange = GetContainerData<int>(MessageCode.GetNonPrismMeasureMinRange);
            var liveView = GetContainerData<double[]>(MessageCode.GetLiveViewLocation);
            _liveViewLocation = new Point(liveView[0], liveView[1]);
            _crosshairWeight = GetContainerData<int>(MessageCode.GetCrosshairWeight);
            _crosshairLength = GetContainerData<int>(MessageCode.GetCrosshairLength);
            _crosshairSize = GetContainerData<int>(MessageCode.GetCrosshairSize);
            _isCentering = GetContainerData<bool>(MessageCode.GetIsCentering);
            SetCorrectionSettings();
        }

        /// <summary>
        /// Hands the target SSID to the core; nothing is cached locally.
        /// </summary>
        public static void SetConnectDevice(string ssid)
        {
            SetContainerData(MessageCode.SetTargetSsid, ssid);
        }

        /// <summary>
        /// Arms a new run: clears the sent count, sets the cap (0 means none, -1 blocks all) and
        /// restarts the tracking throttle at -1. Ha, Va and Sd are not reset.
        /// </summary>
        public static void SetMeasureCount(int max)
        {
            _measureCount = 0;
            _measureCountMax = max;
            _trackingCnt = -1;
        }

        /// <summary>
        /// Rounds the first two entries to MinimumAngleSecond through Round.MinimumAngle and sends
        /// them as an SRM message; Sd is untouched. hava must have at least two elements.
        /// </summary>
        public static void SetIdleAngles(double[] hava)
        {
            var angleSecond = MinimumAngleSecond;
            Ha = Round.MinimumAngle(hava[0], angleSecond);
            Va = Round.MinimumAngle(hava[1], angleSecond);
            App.SendMessage("@_SRM" + SRM);
        }

        /// <summary>
        /// Turns one sensor reading into an AVD message after gates checked in order: the count
        /// cap, a null check, the non-prism quality check, the tracking throttle and the count cap
        /// again. data is read as a double array of horizontal angle, vertical angle, distance and
        /// an optional fourth value. A shorter array updates only the values it holds, and Ha, Va
        /// and Sd keep their last values otherwise.
        /// </summary>
        public static void SetMeasureData(object data)
        {
            // Returns at once when readings are blocked (-1) or the cap is already reached, before
            // any field changes.
            if (_measureCountMax == -1 || (_measureCountMax > 0 && _measureCount >= _measureCountMax))
            {
                return;
            }

            // A null reading is dropped while idle. While tracking it passes on, so the last Ha,
            // Va and Sd can be sent again, subject to the throttle.
            if (data == null && !IsTracking)
            {
                return;
            }

            var temp = data as double[];
            if (temp != null && temp.Length >= 2)
            {
                Ha = Round.MinimumAngle(temp[0], MinimumAngleSecond);
                Va = Round.MinimumAngle(temp[1], MinimumAngleSecond);
            }

            if (temp != null && temp.Length >= 3)
            {
                // While tracking without a prism, a reading whose fourth value times 100 is at or
                // below NonPrismStdDev ends here unsent. Ha and Va are already updated by this
                // point, but Sd is not. Example: 0.05 × 100 = 5 with NonPrismStdDev 10 returns.
                if (IsTracking && !IsPrism && temp.Length >= 4 && temp[3] * 100d <= NonPrismStdDev)
                {
                    return;
                }

                // The constant is taken in thousandths of the distance unit: a PrismConst of 30
                // subtracts 0.030 from the slope distance.
                var constant = IsPrism ? PrismConst : NonPrismConst;
                Sd = BasicCalc.SlopeDistance(temp[2], 0);
                Sd -= constant / 1000.0;
            }

            //追尾中の場合6件に一度処理する
            if (IsTracking)
            {
                // Trace from -1: the readings at -1 and 0 are sent, moving the counter to 0 and
                // then 1. The readings at 1 to 5 each bump it and return, and the one that reaches
                // 6 resets it to 0. So after the first two readings, one in six is sent.
                if (_trackingCnt++ > 0)
                {
                    if (_trackingCnt > 5)
                    {
                        _trackingCnt = 0;
                    }

                    return;
                }
            }

            // Counting applies only while a cap is set. On reaching the cap it stops tracking or
            // cancels the measurement, but this reading is still sent.
            if (_measureCountMax != 0)
            {
                if (_measureCountMax == -1 || (_measureCountMax > 0 && _measureCount >= _measureCountMax))
                {
                    return;
                }

                // Only readings that passed every earlier gate are counted, so dropped and
                // throttled readings do not use up the cap.
                _measureCount++;
                if (_measureCount == _measureCountMax)
                {
                    if (IsTracking)
                    {
                        SensorControlManager.StopTracking();
                    }
                    else
                    {
                        SensorControlManager.CancelMeasurement();
                    }
                }
            }

            // The AVD text joins the horizontal angle, the offset-adjusted vertical angle and the
            // distance fields with no separators.
            App.SendMessage("@_AVD" + AVD);
        }

        #region Util

        /// <summary>
        /// Sends a get request with no payload. A null response, a non-zero Status or null Data
        /// counts as missing and returns default(T): 0, false, null or zero for enums. The
        /// conversion itself is left to GetDataAs&lt;T&gt;.
        /// </summary>
        private static T GetContainerData<T>(MessageCode code)
        {
            var val = App.SendCoreRequest(code, null);
            if (val == null || val.Status != 0 || val.Data == null)
            {
                return default;
            }

            return val.GetDataAs<T>();
        }

        /// <summary>
        /// The core's response to a set request is not examined.
        /// </summary>
        private static void SetContainerData(MessageCode code, object data) => App.SendCoreRequest(code, data);

        /// <summary>
        /// Writes the whole global Correction and BasicCalc configuration from the current cached
        /// values, so any code that changes weather or vertical offset must call it afterwards.
        /// Refractive index, carrier wavelength and humidity are fixed numbers here, and scale,
        /// projection and curvature-refraction corrections are always turned off.
        /// </summary>
        private static void SetCorrectionSettings()
        {
            Correction.RefractiveIndex = 269.36;
            Correction.CarrierWaveLength = 78.09;
            Correction.Humidity = 60;
            Correction.EnableWeatherCorrection = EnableWeather;
            Correction.EnableScaleCorrection = false;
            Correction.EnableProjectionCorrection = false;
            Correction.EnableCurvatureRefractionCorrection = false;
            Correction.Temperature = Temperature;
            Correction.Pressure = Pressure;
            BasicCalc.VerticalOffset = VerticalOffset;
        }

        #endregion

        #region Message format

        private static string MessageFormatDistance(double distance)
        {
            // Formats to three decimals and splits at the point. For example, 12.3456 becomes
            // "12.346", which gives head "12" for PadLeftByte with width 4 and tail "346" for
            // PadRightByte with width 3.
            var temp = distance.ToString("F3").Split('.');
            var head = temp[0];
            var tail = temp[1];
            return MessageDispatcher.PadLeftByte(head, 4, '0') + MessageDispatcher.PadRightByte(tail, 3, '0');
        }

        private static string MessageFormatPressure(double pressure)
        {
            // Same pattern with two decimals: 1013.25 gives head "1013" for width 4 and tail "25"
            // for width 2.
            var temp = pressure.ToString("F2").Split('.');
            var head = temp[0];
            var tail = temp[1];
            return MessageDispatcher.PadLeftByte(head, 4, '0') + MessageDispatcher.PadRightByte(tail, 2, '0');
        }

        private static string MessageFormatTemperature(double temperature)
        {
            // Only the magnitude is formatted, so the sign comes from the prefix alone: "0" above
            // zero and "-" otherwise, zero included. Example: -5.4 gives "-", then head "5"
            // through PadLeftByte with width 2, then tail "4".
            var temp = Math.Abs(temperature).ToString("F1").Split('.');
            var head = temp[0];
            var tail = temp[1];
            return (temperature > 0 ? "0" : "-") + MessageDispatcher.PadLeftByte(head, 2, '0') + tail;
        }

        /// <summary>
        /// 角度メッセージ
        /// </summary>
        public static string MessageFormatAngle(double radAngle)
        {
            // Gets degree-minute-second text from AngleConverter.RadToDmsHyphen and rebuilds it as
            // three degree digits plus two each for minutes and seconds; the parts "12-34-56" give
            // "0123456". Each part must parse as a whole number.
            var splitAngles = AngleConverter.RadToDmsHyphen(radAngle).Split('-');
            var d = int.Parse(splitAngles[0]);
            var m = int.Parse(splitAngles[1]);
            var s = int.Parse(splitAngles[2]);
            return $"{d:000}{m:00}{s:00}";
        }

        /// <summary>
        /// 定数メッセージ
        /// </summary>
        public static string MessageFormatConstant(double constant)
        {
            // A sign character ('-' or '0') followed by the magnitude as at least three digits:
            // -30 gives "-030" and 5 gives "0005".
            return (constant < 0 ? "-" : "0") + (Math.Abs(constant).ToString("000") ?? "");
        }

        /// <summary>
        /// 座標メッセージ
        /// </summary>
        public static string MessageFormatCoord(Xyz coord)
        {
            // Each axis is a sign character, the integer part through PadLeftByte with width 7,
            // and the four decimals, joined as X, Y, Z with no separators.
            var x = coord.X < 0 ? "-" : "0";
            var temp = Math.Abs(coord.X).ToString("F4").Split('.');
            x += MessageDispatcher.PadLeftByte(temp[0], 7, '0') + temp[1];
            var y = coord.Y < 0 ? "-" : "0";
            temp = Math.Abs(coord.Y).ToString("F4").Split('.');
            y += MessageDispatcher.PadLeftByte(temp[0], 7, '0') + temp[1];
            // A Z equal to Constant.Empty is written as one '-' and eleven zeros, twelve
            // characters like a sign plus seven and four digits.
            var z = "-00000000000";
            if (coord.Z != Constant.Empty)
            {
                z = coord.Z < 0 ? "-" : "0";
                temp = Math.Abs(coord.Z).ToString("F4").Split('.');
                z += MessageDispatcher.PadLeftByte(temp[0], 7, '0') + temp[1];
            }

            return x + y + z;
        }

        /// <summary>
        /// 器械高メッセージ
        /// </summary>
        public static string MessageFormatHeight(double hi)
        {
            // Keeps four decimals and passes the integer part through PadLeftByte with width 2,
            // with no sign character: 1.5 becomes "1.5000", head "1", tail "5000".
            var temp = hi.ToString("F4").Split('.');
            return MessageDispatcher.PadLeftByte(temp[0], 2, '0') + temp[1];
        }

        #endregion
    }
}
