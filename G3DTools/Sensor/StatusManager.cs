/*
 * Reads the sensor's battery, temperature and pressure on demand. While logging is started, it
 * watches power-source changes and posts one app message the first time a battery reports the Live
 * state. StartLoggingSensorPowerSource subscribes the handler, StopLoggingSensorPowerSource
 * unsubscribes it and clears the once-per-session flag, and Dispose simply calls Stop. Each getter
 * returns null or NaN when the sensor is invalid or disconnected, when the interface is missing,
 * or when the call throws. SystemPowerSource is a separate read-only holder for a level and an
 * external-power flag.
 */
using Melvovex;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Power;

namespace G3DTools.Sensor
{
    /// <summary>
    /// センサーの状態を管理するクラスです。
    /// </summary>
    public static class StatusManager
    {
        /// <summary>
        /// Set by the change handler and cleared only by StopLoggingSensorPowerSource; while it is
        /// true, further Live reports are ignored.
        /// </summary>
        private static bool _isBatteryLiveDetected; //センサのライブリバッテリ残量(0%)を検知したか
        /// <summary>
        /// 現在のセンサーのバッテリー情報の取得を開始します。
        /// </summary>
        /// <returns>
        /// <c>true</c>は現在のセンサーのバッテリー情報の取得開始が成功。<c>false</c>は現在のセンサーのバッテリー情報の取得開始が失敗。
        /// </returns>
        public static bool StartLoggingSensorPowerSource()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return false; }

            try
            {
                // Looked up on each call; nothing is cached in this class.
                IBrasatecPower brasatecPower = SensorManager.GetInterface<IBrasatecPower>();
                if (brasatecPower != null)
                {
                    // Every call adds another subscription; _isBatteryLiveDetected still keeps the
                    // message to one per session.
                    brasatecPower.CurrentPowerSourceChanged += OnCurrentPowerSourceChanged;
                    return true;
                }
            }
            catch (System.Exception ex) { SensorManager.ErrorExt(ex); }
            // Returns false when the interface is missing or the call throws.
            return false;
        }

        /// <summary>
        /// 現在のセンサーのバッテリー情報の取得を停止します。
        /// </summary>
        /// <returns>
        /// <c>true</c>は現在のセンサーのバッテリー情報の取得停止が成功。<c>false</c>は現在のセンサーのバッテリー情報の取得停止が失敗。
        /// </returns>
        /// <remarks>
        /// 接続が切断状態の場合は何もしません。
        /// </remarks>
        public static bool StopLoggingSensorPowerSource()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return false; }
            // Does nothing when the reported state is Disconnected.
            if (SensorManager.ConnectionState == Brimeto.Brasatec.Connection.ConnectionState.Disconnected) { return false; }

            try
            {
                IBrasatecPower brasatecPower = SensorManager.GetInterface<IBrasatecPower>();
                if (brasatecPower != null)
                {
                    brasatecPower.CurrentPowerSourceChanged -= OnCurrentPowerSourceChanged;
                    // Reset together with the unsubscribe, so after the next Start a new Live
                    // report can send the message again.
                    _isBatteryLiveDetected = false;
                }
            }
            catch (System.Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }


        /// <summary>
        /// 現在のセンサーのバッテリー情報を取得します。
        /// </summary>
        /// <returns>現在のセンサーのバッテリー情報(<see cref="IPowerSource"/>)。</returns>
        public static IPowerSource GetCurrentSensorPowerSource()
        {
            // Null rather than an empty object signals that no reading is available.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return null; }

            try
            {
                IBrasatecPower brasatecPower = SensorManager.GetInterface<IBrasatecPower>();
                if (brasatecPower != null)
                {
                    // Not cached here; each call asks the interface again.
                    return brasatecPower.CurrentPowerSource;
                }
            }
            catch (System.Exception ex) { SensorManager.ErrorExt(ex); }
            return null;
        }

        /// <summary>
        /// 現在のセンサーの温度を取得します。
        /// </summary>
        /// <returns>現在のセンサーの温度(℃)。</returns>
        public static double GetTemperature()
        {
            // NaN marks a missing reading; test it with double.IsNaN, not ==.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return double.NaN; }

            try
            {
                IBrasatecTemperature brasatecTemperature = SensorManager.GetInterface<IBrasatecTemperature>();
                if (brasatecTemperature != null)
                {
                    // Returned as the interface gives it, with no conversion here.
                    return brasatecTemperature.GetTemperature();
                }
            }
            catch (System.Exception ex) { SensorManager.ErrorExt(ex); }
            return double.NaN;
        }

        /// <summary>
        /// 現在の大気圧を取得します。
        /// </summary>
        /// <returns>現在の大気圧(hPa)。</returns>
        public static double GetPressure()
        {
            // Same pattern as GetTemperature: NaN on any failure.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return double.NaN; }

            try
            {
                IBrasatecPressure brasatecPressure = SensorManager.GetInterface<IBrasatecPressure>();
                if (brasatecPressure != null)
                {
                    return brasatecPressure.GetPressure();
                }
            }
            catch (System.Exception ex) { SensorManager.ErrorExt(ex); }
            return double.NaN;
        }

        /// <summary>
        /// StatusManagerの後処理を行います。
        /// </summary>
        /// <remarks>
        /// 通信が確立している場合は <seealso cref="SensorManager.Disconnect()"/> を呼ぶ前に<see cref="StopLoggingSensorPowerSource()"/>を呼んでください。
        /// </remarks>
        public static void Dispose()
        {
            // Dispose only unsubscribes, and it inherits Stop's guards, so after a disconnect it
            // does nothing.
            StopLoggingSensorPowerSource();
        }

        private static void OnCurrentPowerSourceChanged(object sender, PowerSourceEventArgs e) 
        {
            // Only an IBattery source in the Live state triggers the message, and only the first
            // time while _isBatteryLiveDetected is false.
            if (e.PowerSource is IBattery battery && battery.State == BatteryState.Live && !_isBatteryLiveDetected)
            {
                // Set before the message is sent, so any later handler call already sees the flag
                // as true.
                _isBatteryLiveDetected = true;
                App.SendMessage("@_STS009");
            }
        }
    }

    /// <summary>
    /// システムバッテリーの情報
    /// </summary>
    public class SystemPowerSource
    {
        /// <summary>
        /// 0～100%
        /// </summary>
        public int Level { get; private set; }

        /// <summary>
        /// <c>true</c>は外部電源による充電中。
        /// </summary>
        public bool IsExternalPower { get; private set; }

        /// <summary>
        /// <see cref="SystemPowerSource"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="level">バッテリー残量。</param>
        /// <param name="isExternalPower">外部バッテリー接続有無。</param>
        public SystemPowerSource(int level, bool isExternalPower)
        {
            // Level is stored as given; the 0 to 100 range in its doc is not checked.
            Level = level;
            IsExternalPower = isExternalPower;
        }
    }
}
