/*
 * Holds the instrument, G3D and vision settings and the latest angle and distance reading, and
 * renders them as fixed-width message strings. Settings kept in the container are read on every
 * access and are written back and flushed on every set. The instrument values loaded once in the
 * static constructor stay in memory only, and SetCorrectionSettings feeds them to the library's
 * correction and rounding. SetTarget turns each target update into an AutoLockState with status
 * messages and drives the target-lost timer. SetMeasurementData filters each observation and,
 * under the limit from SetMeasureCount, starts the next measurement or stops tracking.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using ContainerDefine;
using Melvovex;
using Melvovex.Calc;
using Melvovex.Container;
using Melvovex.TotalStation.Calc;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace G3DTools.Sensor
{
    public static class SensorDataManager
    {
        /// <summary>
        /// Chooses the container folder. The path keeps D: only when that drive exists and is a
        /// fixed disk; otherwise the same path on C: is used. The field initializers for
        /// _containerPath and _targetLostTimer run before this body, so both already hold values
        /// here.
        /// </summary>
        static SensorDataManager()
        {
            if (!Directory.Exists("D:\\"))
            {
                _containerPath = _containerPath.Replace("D:\\", "C:\\");
            }
            else
            {
                var drive = new DriveInfo("D");
                if (drive.DriveType != DriveType.Fixed)
                    _containerPath = _containerPath.Replace("D:\\", "C:\\");
            }

            // Everything below reads from this container, so it must be created first; the
            // container needs its folder to exist.
            Directory.CreateDirectory(_containerPath);
            _container = new Container(_containerPath, ".container.");

            // Search angles are stored in DMS and converted to radians here. SCH later formats
            // them back as they are, with no vertical offset.
            _searchAngles = new SphericalAngles(
                AngleConverter.DmsToRad(_container.Pop<RegInst>().SearchHorizontalAngle),
                AngleConverter.DmsToRad(_container.Pop<RegInst>().SearchVerticalAngle));

            // From here on the loaded values are held in memory. None of their setters, and not
            // SearchAngles either, writes back to the container, so a change lasts only for this
            // run.
            PrismType = _container.Pop<RegInst>().Prism;

            PrismConst = _container.Pop<RegInst>().PrismConst;
            NonPrismConst = _container.Pop<RegInst>().NonPrismConst;
            NonPrismStdDev = _container.Pop<RegInst>().NonPrismStdDev;

            // These setters call SetCorrectionSettings, which at this point still sees Pressure,
            // Temperature and EnableWeather at their defaults. Initialize later applies the full
            // set.
            VerticalOffset = _container.Pop<RegInst>().VerticalAngleOffset;
            MinimumAngleSecond = _container.Pop<RegInst>().MinimumAngleSecond;

            // This assigns the field rather than the property, so TargetsManager is not given the
            // follow time during startup.
            _lostTargetFollowTime = _container.Pop<RegInst>().LostTargetFollowTime;

            AutoSearch = _container.Pop<RegInst>().AutoSearch;

            Pressure = _container.Pop<RegCorr>().Pressure;
            Temperature = _container.Pop<RegCorr>().Temperature;
            EnableWeather = _container.Pop<RegCorr>().Weather;

            // The timer fires once, because each tick stops it before anything else. Only when
            // AutoSearch is on does the tick start a search at the current SearchAngles. SetTarget
            // starts the timer when a target comes back from Lost.
            _targetLostTimer.Interval = TimeSpan.FromSeconds(2);
            _targetLostTimer.Tick += (s, e) =>
            {
                _targetLostTimer.Stop();
                if (AutoSearch)
                    TargetsManager.StartSearch(SearchAngles.HorizontalAngle, SearchAngles.VerticalAngle);
            };
        }

        /// <summary>
        /// Backing store for every container-backed property below. It is created in the static
        /// constructor and never replaced.
        /// </summary>
        private static Container _container;
        /// <summary>
        /// Counts accepted readings toward _measureCountMax. A max of 0 means no limit, and -1
        /// makes SetMeasurementData refuse every reading.
        /// </summary>
        private static int _measureCount;
        private static int _measureCountMax;
        private static SphericalAngles _searchAngles;
        private static VerticalOffset _verticalOffset;
        private static Second _minimumAngleSecond;
        private static double _lostTargetFollowTime;
        private static double _pressure;
        private static double _temperature;
        private static bool _enableWeather;

        #region SystemValue

        /// <summary>
        /// Container-backed pattern: each read pops the record anew, and each write pops it,
        /// changes it, pushes it and flushes it, so nothing is cached here. The G3D and vision
        /// properties follow the same pattern.
        /// </summary>
        public static string ConnectDevice
        {
            get => _container.Pop<RegCommon>().ConnectDevice;
            set
            {
                var cmn = _container.Pop<RegCommon>();
                cmn.ConnectDevice = value;
                _container.Push(cmn);
                _container.Flush();
            }
        }

        #endregion

        #region InstrumentSettings

        /// <summary>
        /// SetMeasurementData reads this on each reading to choose between stopping tracking and
        /// starting the next single measurement.
        /// </summary>
        public static bool IsTracking
        {
            get => _container.Pop<RegInst>().IsTracking;
            set
            {
                var inst = _container.Pop<RegInst>();
                inst.IsTracking = value;
                _container.Push(inst);
                _container.Flush();
            }
        }

        /// <summary>
        /// SetTarget sets this from the target type. SetMeasurementData uses it to pick PrismConst
        /// or NonPrismConst and to apply the non-prism range and precision checks.
        /// </summary>
        public static bool IsPrism
        {
            get => _container.Pop<RegInst>().IsPrism;
            set
            {
                var inst = _container.Pop<RegInst>();
                inst.IsPrism = value;
                _container.Push(inst);
                _container.Flush();
            }
        }

        /// <summary>
        /// SetTarget compares against this stored previous value before writing the new one, so the
        /// order of steps there matters.
        /// </summary>
        public static AutoLockState AutoLockState
        {
            get => _container.Pop<RegInst>().AutoLockState;
            set
            {
                var inst = _container.Pop<RegInst>();
                inst.AutoLockState = value;
                _container.Push(inst);
                _container.Flush();
            }
        }

        /// <summary>
        /// A new SphericalAngles is built on every get and set, so the stored value is never shared
        /// with callers.
        /// </summary>
        public static SphericalAngles SearchAngles
        {
            get => new SphericalAngles(_searchAngles.HorizontalAngle, _searchAngles.VerticalAngle);
            set => _searchAngles = new SphericalAngles(value.HorizontalAngle, value.VerticalAngle);
        }

        public static PrismType PrismType { get; set; }

        public static int PrismConst { get; set; }

        public static int NonPrismConst { get; set; }

        public static int NonPrismStdDev { get; set; }

        /// <summary>
        /// Besides changing AVD and ANG through VerticalAngleOffset, setting this reapplies the
        /// whole correction set, including BasicCalc.VerticalOffset.
        /// </summary>
        public static VerticalOffset VerticalOffset
        {
            get => _verticalOffset;
            set
            {
                _verticalOffset = value;
                SetCorrectionSettings();
            }
        }

        public static Second MinimumAngleSecond
        {
            get => _minimumAngleSecond;
            set
            {
                _minimumAngleSecond = value;
                SetCorrectionSettings();
            }
        }

        /// <summary>
        /// Unlike the startup load, setting this property passes the new time to TargetsManager
        /// right away.
        /// </summary>
        public static double LostTargetFollowTime
        {
            get => _lostTargetFollowTime;
            set
            {
                _lostTargetFollowTime = value;
                TargetsManager.SetLostTargetFollowTime(_lostTargetFollowTime);
            }
        }

        /// <summary>
        /// Read only when the target-lost timer ticks.
        /// </summary>
        public static bool AutoSearch { get; set; }

        /// <summary>
        /// Pressure, Temperature and EnableWeather each reapply every correction setting when
        /// changed, not just their own value.
        /// </summary>
        public static double Pressure
        {
            get => _pressure;
            set
            {
                _pressure = value;
                SetCorrectionSettings();
            }
        }

        public static double Temperature
        {
            get => _temperature;
            set
            {
                _temperature = value;
                SetCorrectionSettings();
            }
        }

        public static bool EnableWeather
        {
            get => _enableWeather;
            set
            {
                _enableWeather = value;
                SetCorrectionSettings();
            }
        }

        #endregion

        #region G3DSettings

        public static int MeasCnt
        {
            get => _container.Pop<RegGzG3D>().MeasCnt;
            set
            {
                var g3D = _container.Pop<RegGzG3D>();
                g3D.MeasCnt = value;
                _container.Push(g3D);
                _container.Flush();
            }
        }

        public static int JoystickSpeed
        {
            get => _container.Pop<RegGzG3D>().JoystickSpeed;
            set
            {
                var g3D = _container.Pop<RegGzG3D>();
                g3D.JoystickSpeed = value;
                _container.Push(g3D);
                _container.Flush();
            }
        }

        public static int NonPrismMeasureMaxRange
        {
            get => _container.Pop<RegGzG3D>().NonPrismMeasureMaxRange;
            set
            {
                var g3D = _container.Pop<RegGzG3D>();
                g3D.NonPrismMeasureMaxRange = value;
                _container.Push(g3D);
                _container.Flush();
            }
        }

        public static int NonPrismMeasureMinRange
        {
            get => _container.Pop<RegGzG3D>().NonPrismMeasureMinRange;
            set
            {
                var g3D = _container.Pop<RegGzG3D>();
                g3D.NonPrismMeasureMinRange = value;
                _container.Push(g3D);
                _container.Flush();
            }
        }

        /// <summary>
        /// Stored as two separate coordinates in the record and rebuilt into a Point on every read.
        /// </summary>
        public static Point LiveViewLocation
        {
            get
            {
                var g3D = _container.Pop<RegGzG3D>();
                return new Point(g3D.LiveViewLocationX, g3D.LiveViewLocationY);
            }
            set
            {
                var g3D = _container.Pop<RegGzG3D>();
                g3D.LiveViewLocationX = value.X;
                g3D.LiveViewLocationY = value.Y;
                _container.Push(g3D);
                _container.Flush();
            }
        }

        public static int StationNo
        {
            get => _container.Pop<RegGzG3D>().StationNo;
            set => PushG3D(g3D => g3D.StationNo = value);
        }

        public static string StationName
        {
            get => _container.Pop<RegGzG3D>().StationName;
            set => PushG3D(g3D => g3D.StationName = value);
        }

        /// <summary>
        /// The getter takes all three components from a single popped record. The setter changes
        /// all three before one push and one flush.
        /// </summary>
        public static Xyz StationXyz
        {
            get
            {
                var g3D = _container.Pop<RegGzG3D>();
                return new Xyz(g3D.StationX, g3D.StationY, g3D.StationZ);
            }
            set => PushG3D(g3D =>
            {
                g3D.StationX = value.X;
                g3D.StationY = value.Y;
                g3D.StationZ = value.Z;
            });
        }

        public static int BacksightNo
        {
            get => _container.Pop<RegGzG3D>().BacksightNo;
            set => PushG3D(g3D => g3D.BacksightNo = value);
        }

        public static string BacksightName
        {
            get => _container.Pop<RegGzG3D>().BacksightName;
            set => PushG3D(g3D => g3D.BacksightName = value);
        }

        public static Xyz BacksightXyz
        {
            get
            {
                var g3D = _container.Pop<RegGzG3D>();
                return new Xyz(g3D.BacksightX, g3D.BacksightY, g3D.BacksightZ);
            }
            set => PushG3D(g3D =>
            {
                g3D.BacksightX = value.X;
                g3D.BacksightY = value.Y;
                g3D.BacksightZ = value.Z;
            });
        }

        public static double StationHi
        {
            get => _container.Pop<RegGzG3D>().StationHi;
            set => PushG3D(g3D => g3D.StationHi = value);
        }

        public static double DirectionAngle
        {
            get => _container.Pop<RegGzG3D>().DirectionAngle;
            set => PushG3D(g3D => g3D.DirectionAngle = value);
        }

        /// <summary>
        /// Changes the stored G3D settings and flushes them at once, like the setters above.
        /// </summary>
        private static void PushG3D(Action<RegGzG3D> change)
        {
            var g3D = _container.Pop<RegGzG3D>();
            change(g3D);
            _container.Push(g3D);
            _container.Flush();
        }

        #endregion

        #region VisionSettings

        public static int Brightness
        {
            get => _container.Pop<RegVision>().Brightness;
            set
            {
                var vision = _container.Pop<RegVision>();
                vision.Brightness = value;
                _container.Push(vision);
                _container.Flush();
            }
        }

        public static int Sharpness
        {
            get => _container.Pop<RegVision>().Sharpness;
            set
            {
                var vision = _container.Pop<RegVision>();
                vision.Sharpness = value;
                _container.Push(vision);
                _container.Flush();
            }
        }

        public static WhiteBalanceType WhiteBalance
        {
            get => _container.Pop<RegVision>().WhiteBalance;
            set
            {
                var vision = _container.Pop<RegVision>();
                vision.WhiteBalance = value;
                _container.Push(vision);
                _container.Flush();
            }
        }

        public static int CrosshairWeight
        {
            get => _container.Pop<RegVision>().CrosshairWeight;
            set
            {
                var vision = _container.Pop<RegVision>();
                vision.CrosshairWeight = value;
                _container.Push(vision);
                _container.Flush();
            }
        }

        public static int CrosshairLength
        {
            get => _container.Pop<RegVision>().CrosshairLength;
            set
            {
                var vision = _container.Pop<RegVision>();
                vision.CrosshairLength = value;
                _container.Push(vision);
                _container.Flush();
            }
        }

        public static int CrosshairSize
        {
            get => _container.Pop<RegVision>().CrosshairSize;
            set
            {
                var vision = _container.Pop<RegVision>();
                vision.CrosshairSize = value;
                _container.Push(vision);
                _container.Flush();
            }
        }

        /// <summary>
        /// Maps to the record's IsCenteringReticle field.
        /// </summary>
        public static bool IsCentering
        {
            get => _container.Pop<RegVision>().IsCenteringReticle;
            set
            {
                var vision = _container.Pop<RegVision>();
                vision.IsCenteringReticle = value;
                _container.Push(vision);
                _container.Flush();
            }
        }

        #endregion

        /// <summary>
        /// Latest reading, with Ha and Va as angles already rounded by Round.MinimumAngle and Sd as
        /// the constant-corrected slope distance. Only the SetMeasurementData overloads write
        /// these.
        /// </summary>
        public static double Ha { get; private set; }
        public static double Va { get; private set; }
        public static double Sd { get; private set; }

        /// <summary>
        /// Gives the horizontal angle, then the vertical angle after VerticalAngleOffset, then the
        /// slope distance. With degrees under 1000 and a distance under 10000, that is 7 + 7 + 7
        /// characters.
        /// </summary>
        public static string AVD =>
            MessageFormatAngle(Ha) + MessageFormatAngle(VerticalAngleOffset(Va)) + MessageFormatDistance(Sd);

        /// <summary>
        /// The same two angles without the distance; SRM returns exactly this string.
        /// </summary>
        public static string ANG => MessageFormatAngle(Ha) + MessageFormatAngle(VerticalAngleOffset(Va));
        public static string SRM => ANG;

        public static string SCH =>
            MessageFormatAngle(SearchAngles.HorizontalAngle) + MessageFormatAngle(SearchAngles.VerticalAngle);

        /// <summary>
        /// Temperature comes first, then pressure. For example, 20.5 and 1013.25 give 0205 followed
        /// by 101325.
        /// </summary>
        public static string T_P => MessageFormatTemperature(Temperature) + MessageFormatPressure(Pressure);
        /// <summary>
        /// Example: a PrismConst of -30 gives -030.
        /// </summary>
        public static string PSM => MessageFormatConstant(PrismConst);
        public static string PNP => MessageFormatConstant(NonPrismConst);

        /// <summary>
        /// Default folder on D:. The static constructor swaps the drive letter to C: when D: can't
        /// be used.
        /// </summary>
        private static string _containerPath = "D:\\ProgramData\\Bellerio-Brimeto\\GUIDER 3D\\";

        /// <summary>
        /// Starts as Unknown and changes only through SetConnectionState.
        /// </summary>
        public static ConnectionState ConnectionState { get; private set; } = ConnectionState.Unknown;

        /// <summary>
        /// Created on the thread that first touches this class, and its ticks run on that thread's
        /// dispatcher at Background priority.
        /// </summary>
        private static DispatcherTimer _targetLostTimer =
            new DispatcherTimer(DispatcherPriority.Background);

        /// <summary>
        /// Touching the class runs the static constructor first. This call then pushes the fully
        /// loaded pressure, temperature, weather flag, vertical offset and angle second to the
        /// library together.
        /// </summary>
        public static void Initialize()
        {
            SetCorrectionSettings();
        }

        public static void SetConnectionState(ConnectionState state)
        {
            ConnectionState = state;
        }

        public static void SetTarget(ITarget target)
        {
            AutoLockState autoLockState;
            if (target is IPrismAdvancedTarget adv)
            {
                // An advanced prism target in Standard working mode counts as Standard lock.
                // @_STS014 is sent only when the previous state was Prism or Lost.
                if (adv.WorkingMode == WorkingMode.Standard)
                {
                    if (AutoLockState == AutoLockState.Prism ||
                        AutoLockState == AutoLockState.Lost)
                    {
                        App.SendMessage("@_STS014");
                    }

                    autoLockState = AutoLockState.Standard;
                }
                else
                {
                    // Any other working mode counts as Prism lock, and @_STS014 is sent only when
                    // coming from Standard.
                    if (AutoLockState == AutoLockState.Standard)
                        App.SendMessage("@_STS014");

                    autoLockState = AutoLockState.Prism;

                    // A lost target stops the timer and sets the state to Lost. When a target is
                    // seen again after Lost, the timer starts, and its tick 2 seconds later may
                    // start an auto search.
                    if (adv.State == TargetState.Lost)
                    {
                        _targetLostTimer.Stop();
                        App.SendMessage("@_STS001");
                        autoLockState = AutoLockState.Lost;
                    }
                    else if (AutoLockState == AutoLockState.Lost)
                    {
                        _targetLostTimer.Start();
                        App.SendMessage("@_STS002");
                    }
                }

                IsPrism = true;
            }
            else
            {
                // A target without advanced data keeps Prism lock if the last state was Prism or
                // Lost, otherwise Standard. IsPrism still becomes false, so distances then use
                // NonPrismConst and the non-prism checks.
                autoLockState = AutoLockState == AutoLockState.Lost ||
                                AutoLockState == AutoLockState.Prism
                    ? AutoLockState.Prism
                    : AutoLockState.Standard;

                IsPrism = false;
            }

            // Written only after every comparison above, since those comparisons read the previous
            // stored state.
            AutoLockState = autoLockState;
            App.SendMessage("@_STS011");
            App.SendMessage("@_STS015");
        }

        /// <summary>
        /// Handles one observation and returns true only when the reading is accepted. On a false
        /// return nothing further is started, except for an empty container outside tracking, which
        /// starts a new measurement.
        /// </summary>
        public static bool SetMeasurementData(IObservationContainer container)
        {
            // A max of -1 means readings are refused: tracking is stopped and nothing is stored.
            if (_measureCountMax == -1)
            {
                if (IsTracking) TrackingManager.StopTracking(false);

                return false;
            }

            // An empty container while not tracking triggers a retry with a new single
            // measurement.
            if (container == null)
            {
                if (IsTracking)
                    return false;

                MeasurementManager.StartMeasurement();

                return false;
            }

            // Angles are stored even if the distance is rejected below, so Ha and Va can change
            // while the method returns false.
            if (container.HasObservation<IAngleObservation>())
            {
                var co = container.GetObservation<IAngleObservation>();
                Ha = Round.MinimumAngle(co.Angles.HorizontalAngle);
                Va = Round.MinimumAngle(co.Angles.VerticalAngle);
            }

            if (container.HasObservation<IDistanceObservation>())
            {
                var co = container.GetObservation<IDistanceObservation>();

                // In non-prism tracking, a reading is dropped when its precision, rounded to
                // millimetres and multiplied by 100, is above NonPrismStdDev.
                if (IsTracking && !IsPrism)
                {
                    var pc = container.GetObservation<IDistancePrecisionObservation>();
                    // Example: a precision of 0.0126 rounds to 0.013, giving 1.3. A NonPrismStdDev
                    // of 1 rejects this reading and a value of 2 keeps it.
                    if (pc != null && Math.Round(pc.SlopeDistancePrecision, 3) * 100 > NonPrismStdDev)
                        return false;
                }

                if (!IsPrism)
                {
                    // The range check uses the raw slope distance before the constant is applied.
                    // With limits 1 and 500, for example, a reading of 0.8 is dropped.
                    if (co.SlopeDistance < NonPrismMeasureMinRange ||
                        co.SlopeDistance > NonPrismMeasureMaxRange)
                        return false;
                }

                // The constant follows IsPrism as last set by SetTarget.
                var c = IsPrism ? PrismConst : NonPrismConst;
                Sd = BasicCalc.SlopeDistance(co.SlopeDistance, c);
            }

            // A max of 0 means no limit, so a non-tracking session keeps starting single
            // measurements. Take a limit of 3: outside tracking, the first two accepted readings
            // each start the next measurement and the third starts none. While tracking, the third
            // reading stops tracking.
            if (_measureCountMax != 0)
            {
                if (_measureCountMax == -1)
                {
                    if (IsTracking) TrackingManager.StopTracking(false);

                    return false;
                }

                _measureCount++;
                if (_measureCount == _measureCountMax)
                {
                    if (IsTracking) TrackingManager.StopTracking(false);
                }
                else if (!IsTracking)
                {
                    MeasurementManager.StartMeasurement();
                }
            }
            else if (!IsTracking)
            {
                MeasurementManager.StartMeasurement();
            }

            return true;
        }

        /// <summary>
        /// Call this before a measurement run, since it also resets the counter. A value of 0 means
        /// unlimited, a positive value ends after that many accepted readings, and -1 refuses all
        /// readings.
        /// </summary>
        public static void SetMeasureCount(int max)
        {
            _measureCount = 0;
            _measureCountMax = max;
        }

        /// <summary>
        /// Updates only the angles, rounded the same way, and leaves Sd at its last value.
        /// </summary>
        public static void SetMeasurementData(SphericalAngles angles)
        {
            Ha = Round.MinimumAngle(angles.HorizontalAngle);
            Va = Round.MinimumAngle(angles.VerticalAngle);
        }

        /// <summary>
        /// Uses fixed refractive index and wavelength values, humidity 60, and every correction
        /// other than weather switched off. The weather flag, temperature and pressure come from
        /// this class, as do the vertical offset for BasicCalc and the angle step used by
        /// Round.MinimumAngle.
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
            Round.AngleSecond = MinimumAngleSecond;
        }

        /// <summary>
        /// T0 returns the angle unchanged. Any other offset mirrors it as 2π − v + π/2, so 100°
        /// becomes 350° before Normalize.
        /// </summary>
        public static double VerticalAngleOffset(double v)
        {
            if (VerticalOffset == VerticalOffset.T0) return v;

            return AngleConverter.Normalize(Math.PI * 2.0 - v + Math.PI / 2.0);
        }

        /// <summary>
        /// Pads the integer part to 4 digits and the fraction to 3 digits, dropping the point. For
        /// example, 12.3456 gives 12.346 and then 0012346.
        /// </summary>
        private static string MessageFormatDistance(double distance)
        {
            var s = distance.ToString("F3").Split('.');
            var i = s[0];
            var f = s[1];
            return i.PadLeft(4, '0') + f.PadRight(3, '0');
        }

        /// <summary>
        /// Example: 980.5 gives 980.50 and then 098050, which is 4 integer digits plus 2 decimals.
        /// </summary>
        private static string MessageFormatPressure(double pressure)
        {
            var s = pressure.ToString("F2").Split('.');
            var i = s[0];
            var f = s[1];
            return i.PadLeft(4, '0') + f.PadRight(2, '0');
        }

        /// <summary>
        /// The sign is a leading 0 for positive values, or - otherwise. For example, -5.2 gives
        /// -052 and 23.4 gives 0234.
        /// </summary>
        private static string MessageFormatTemperature(double temperature)
        {
            var s = Math.Abs(temperature).ToString("F1").Split('.');
            var i = s[0];
            var f = s[1];
            var str = temperature > 0 ? "0" : "-";
            return str + i.PadLeft(2, '0') + f;
        }

        /// <summary>
        /// Relies on the converter returning three hyphen-separated integer fields. For example,
        /// 123-4-56 becomes 1230456.
        /// </summary>
        public static string MessageFormatAngle(double radAngle)
        {
            var s = AngleConverter.RadToDmsHyphen(radAngle).Split('-');
            var d = int.Parse(s[0]);
            var m = int.Parse(s[1]);
            var o = int.Parse(s[2]);
            return string.Format("{0:000}{1:00}{2:00}", d, m, o);
        }

        /// <summary>
        /// Gives a sign character followed by at least three digits. For example, 5 gives 0005 and
        /// -30 gives -030.
        /// </summary>
        public static string MessageFormatConstant(double constant)
        {
            var str = constant < 0 ? "-" : "0";
            return (str + Math.Abs(constant).ToString("000"));
        }

        /// <summary>
        /// Each axis becomes a sign character, 7 integer digits and 4 decimals, 12 characters in
        /// all. For example, -123.45 gives -00001234500.
        /// </summary>
        public static string MessageFormatCoord(Xyz coord)
        {
            var x = coord.X < 0 ? "-" : "0";
            var xs = Math.Abs(coord.X).ToString("F4").Split('.');
            x += xs[0].PadLeft(7, '0') + xs[1];

            var y = coord.Y < 0 ? "-" : "0";
            var ys = Math.Abs(coord.Y).ToString("F4").Split('.');
            y += ys[0].PadLeft(7, '0') + ys[1];

            // This 12-character placeholder keeps the output width fixed when Z equals
            // Constant.Empty.
            var z = "-00000000000"; // 不要データ
            if (coord.Z != Constant.Empty)
            {
                z = coord.Z < 0 ? "-" : "0";
                var zs = Math.Abs(coord.Z).ToString("F4").Split('.');
                z += zs[0].PadLeft(7, '0') + zs[1];
            }

            return x + y + z;
        }

        /// <summary>
        /// Example: 1.5 gives 1.5000 and then 015000.
        /// </summary>
        public static string MessageFormatHeight(double hi)
        {
            var s = hi.ToString("F4").Split('.');
            var i = s[0];
            var f = s[1];
            return i.PadLeft(2, '0') + f;
        }
    }
}
