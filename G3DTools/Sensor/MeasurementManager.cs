/*
 * Runs one total-station measurement at a time with a 20-second timeout, and passes the result to
 * SensorDataManager. Initialize caches the measurement interface while the sensor is valid and
 * connected. StartMeasurement builds settings, arms the shared timer, and queues a command that
 * subscribes OnMeasurementStateChanged and begins the measurement with OnMeasureCompleted as
 * callback. IsMeasuring is driven by state-change events, and CancelMeasurement queues a cancel
 * only while IsMeasuring is true. The completion handler completes the queued command and stops
 * and detaches the timer on every outcome. On timer expiry _internalCancel is set, so a timeout
 * cancellation sends an error message.
 */
using Melvovex;
using System;
using System.Collections.Generic;
using System.Timers;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace G3DTools.Sensor
{
    /// <summary>
    /// 測定管理クラス.
    /// </summary>
    public static class MeasurementManager
    {
        #region プロパティ

        /// <summary>
        /// 測定状態プロパティ.
        /// </summary>
        /// <value>
        /// 真の場合測定中、偽の場合測定を開始していない.
        /// </value>
        public static bool IsMeasuring { get; private set; } = false;

        #endregion

        #region フィールド

        /// <summary>
        /// 測定キャンセルタイマ.
        /// </summary>
        private static Timer _measurementCancelTimer = new Timer();

        /// <summary>
        /// 初期化済みフラグ.
        /// </summary>
        private static bool _isInitialized = false;

        /// <summary>
        /// トータルステーション測定.
        /// </summary>
        private static Brimeto.Brasatec.Interfaces.TotalStation.Observations.IBrasatecMeasurement _brasatecMeasurement = null;

        /// <summary>
        /// 明示的キャンセルフラグ.
        /// </summary>
        private static bool _internalCancel = false;

        #endregion

        /// <summary>
        /// 初期化をします.
        /// </summary>
        /// <returns>
        /// 成功時は<c>true</c>、失敗時は<c>false</c>.
        /// </returns>
        public static bool Initialize()
        {
            // While the sensor is invalid or disconnected, the cached flag is returned unchanged
            // and no interface is fetched.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return _isInitialized;
            }

            // Once initialized, the cached interface is reused until Dispose clears the flag.
            if (_isInitialized)
            {
                return _isInitialized;
            }

            try
            {
                _brasatecMeasurement = SensorManager.GetInterface<IBrasatecMeasurement>();
                // A null interface leaves the flag false, so the next call tries again.
                if (_brasatecMeasurement != null)
                {
                    _isInitialized = true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }

            return _isInitialized;
        }

        /// <summary>
        /// 計測開始をします.
        /// </summary>
        /// <param name="measurementType">測定方法の指定.</param>
        /// <returns>
        /// 成功時は<c>true</c>、失敗時は<c>false</c>.
        /// </returns>
        public static bool StartMeasurement(
            MeasurementType measurementType = MeasurementType.AnglesAndDistance)
        {
            if (!Initialize())
            {
                return false;
            }

            try
            {
                // IsMeasuring is set by the state-change event rather than here. It therefore only
                // turns true once the device reports Measuring.
                if (!IsMeasuring && _brasatecMeasurement != null)
                {
                    // Settings are built before queuing, so the prism check in
                    // CreateMeasurementSettings uses the target at call time.
                    MeasurementSettings settings
                        = CreateMeasurementSettings(measurementType);

                    // 20s経過でキャンセルする
                    _measurementCancelTimer.Elapsed += OnMeasurementCancelTimerElapsed;
                    // 20 * 1000 ms is 20 seconds. The Elapsed handler is added on each start and
                    // removed on every exit path, so repeated starts do not stack it.
                    _measurementCancelTimer.Interval = 20 * 1000;
                    _measurementCancelTimer.Start();

                    // コマンド実行
                    SensorManager.EnqueueCommand((id) =>
                    {
                        try
                        {
                            Logger.Info(
                                $"BeginMeasure() : MeasurementType=[{measurementType}]");

                            // Subscribed before BeginMeasure so the Measuring state reaches
                            // IsMeasuring.
                            _brasatecMeasurement.MeasurementStateChanged += OnMeasurementStateChanged;
                            _brasatecMeasurement.BeginMeasure(settings, OnMeasureCompleted);
                        }
                        catch (Exception ex)
                        {
                            // エラーフォーマット整形通知する
                            SensorManager.ErrorExt(ex, "BeginMeasure()");

                            // A failed start undoes its setup: the timer is stopped and detached,
                            // the state handler is removed, and the command is completed here. On
                            // success, OnMeasureCompleted does that completion.
                            _measurementCancelTimer.Stop();
                            _measurementCancelTimer.Elapsed -= OnMeasurementCancelTimerElapsed;
                            if (_brasatecMeasurement != null)
                            {
                                _brasatecMeasurement.MeasurementStateChanged -= OnMeasurementStateChanged;
                            }
                            // コマンド完了
                            SensorManager.CompleteCommand();
                        }
                    }, true);

                    // True means the measurement was queued, not that it has started.
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }

            return false;
        }

        /// <summary>
        /// 計測をキャンセルをします.
        /// </summary>
        /// <param name="isDispose">
        /// 廃棄する場合は<c>true</c> 廃棄しない場合は<c>false</c>.
        /// </param>
        /// <returns>
        /// 成功時は<c>true</c>、失敗時は<c>false</c>.
        /// </returns>
        public static bool CancelMeasurement(bool isDispose = false)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return false;
            }

            // When not measuring, nothing is queued. With isDispose, only the reference is dropped
            // below.
            if (IsMeasuring)
            {
                try
                {
                    if (_brasatecMeasurement != null)
                    {
                        // Queued with EnqueueCancelCommand instead of EnqueueCommand. The device's
                        // own state is rechecked when the command runs, since the measurement may
                        // have finished meanwhile.
                        SensorManager.EnqueueCancelCommand((id) =>
                        {
                            try
                            {
                                if (_brasatecMeasurement.MeasurementState == MeasurementState.Measuring)
                                {
                                    Logger.Info("CancelMeasure()");

                                    // Outside the Port state, CancelMeasure is not called.
                                    // IsMeasuring is cleared and the handler detached locally,
                                    // without contacting the device.
                                    if (SensorManager.ConnectionState != ConnectionState.Port)
                                    {
                                        // 通信不良時にセンサ制御部内部でキャンセルしようとしたときの不具合回避
                                        Logger.Info(
                                            $"State : Type=[Measurement], State=[{MeasurementState.NotMeasuring}]");

                                        IsMeasuring = false;
                                        _brasatecMeasurement.MeasurementStateChanged -= OnMeasurementStateChanged;
                                    }
                                    else
                                    {
                                        _brasatecMeasurement.CancelMeasure();
                                    }
                                }

                                // Dispose clears _isInitialized before calling this, so the
                                // interface is dropped here. If Initialize ran again before the
                                // command executed, the new reference is kept.
                                if (isDispose && !_isInitialized)
                                {
                                    _brasatecMeasurement.MeasurementStateChanged -= OnMeasurementStateChanged;
                                    IsMeasuring = false;
                                    _brasatecMeasurement = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                // エラーフォーマット整形通知する
                                SensorManager.ErrorExt(ex, "CancelMeasure()");
                            }
                        });

                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // A failure while queuing the cancel also stops and detaches the timeout.
                    SensorManager.ErrorExt(ex);
                    _measurementCancelTimer.Stop();
                    _measurementCancelTimer.Elapsed -= OnMeasurementCancelTimerElapsed;
                }
            }

            if (isDispose)
            {
                _brasatecMeasurement = null;
            }

            return false;
        }

        /// <summary>
        /// 後処理をします.
        /// </summary>
        public static void Dispose()
        {
            _isInitialized = false;

            CancelMeasurement(true);
        }

        /// <summary>
        /// 測定設定を作成します.
        /// </summary>
        /// <param name="measurementType">測定方法の指定.</param>
        /// <returns>
        /// 測定設定.
        /// </returns>
        private static MeasurementSettings
            CreateMeasurementSettings(MeasurementType measurementType)
        {
            var parameters = new List<IMeasurementParameter>();
            // The distance-precision parameter is added only when the measurement type supports it
            // and the target is a prism. Otherwise the settings carry an empty parameter list.
            if (_brasatecMeasurement.IsSupported(
                    measurementType, MeasurementParameterType.DistancePrecision)
                && TargetsManager.IsPrism)
            {
                // 測距精度を標準偏差0.1mにする
                var param =
                    (IMeasurementParameterDistancePrecision)_brasatecMeasurement.CreateMeasurementParameter(
                            MeasurementParameterType.DistancePrecision);
                param.StandardDeviation = 0.1;

                parameters.Add(param);
            }

            return new MeasurementSettings(measurementType, parameters);
        }

        /// <summary>
        /// 測定状態変更時イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベント通知者.</param>
        /// <param name="e">イベント情報.</param>
        private static void OnMeasurementStateChanged(
            object sender, MeasurementStateChangedEventArgs e)
        {
            Logger.Info(
                $"State : Type=[Measurement], State=[{e.MeasurementState}]");

            // Any state other than Measuring clears IsMeasuring, but only NotMeasuring detaches
            // the handler.
            IsMeasuring = (e.MeasurementState == MeasurementState.Measuring);
            if (e.MeasurementState == MeasurementState.NotMeasuring)
            {
                _brasatecMeasurement.MeasurementStateChanged -= OnMeasurementStateChanged;
            }
        }

        /// <summary>
        /// 計測完了時イベントハンドラ.
        /// </summary>
        /// <param name="ar">非同期動作完了時のデータ.</param>
        private static void OnMeasureCompleted(IAsyncResult ar)
        {
            try
            {
                // A null interface here means disposal dropped it before completion, so an error
                // is reported and an error message sent.
                if (_brasatecMeasurement != null)
                {
                    // EndMeasure throwing, for example on cancellation, is handled by the catch
                    // below.
                    var observation = _brasatecMeasurement.EndMeasure(ar);

                    Logger.Info("EndMeasure()");

                    // AVD表示に更新する
                    if (SensorDataManager.SetMeasurementData(observation))
                    {
                        // AVD表示通知
                        App.SendMessage("@_AVD" + SensorDataManager.AVD);
                    }
                }
                else
                {
                    // 制御部切断時
                    SensorManager.ErrorExt(null, "EndMeasure()");

                    App.SendMessage("@_ERR0030");
                }
            }
            catch (Exception ex)
            {
                // A cancellation sends the error message only when the timeout caused it. Any
                // other failure clears the AVD data instead.
                if (ex is Brimeto.Brasatec.OperationCanceledException)
                {
                    Logger.Warning(ex.Message);
                    Logger.Info("EndMeasure()");

                    if (_internalCancel)
                    {
                        _internalCancel = false;

                        App.SendMessage("@_ERR0030");
                    }
                }
                else
                {
                    // AVDをクリアする
                    SensorDataManager.SetMeasurementData((IObservationContainer)null);
                }
            }
            finally
            {
                // コマンド完了
                SensorManager.CompleteCommand();

                // The timer is stopped and detached here for every outcome, so a later start
                // attaches the handler exactly once.
                _measurementCancelTimer.Stop();
                _measurementCancelTimer.Elapsed -= OnMeasurementCancelTimerElapsed;
            }
        }

        /// <summary>
        /// 測定キャンセルタイマ通過時イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベント通知者.</param>
        /// <param name="e">イベント情報.</param>
        private static void OnMeasurementCancelTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The flag is set before cancelling so the completion handler can tell a timeout from
            // other cancellations.
            _internalCancel = true;
            CancelMeasurement();
        }
    }
}
