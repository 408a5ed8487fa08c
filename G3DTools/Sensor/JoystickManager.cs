/*
 * Drives a preset-direction turn on the sensor's joystick and mirrors the turning state into
 * TurnState. Initialize fetches the joystick and a preset-direction turn object once, and only
 * while the sensor is valid and connected. TrackSpeedMaximum and StartJoystick call Initialize
 * first, and StopJoystick checks the same conditions. Start and stop do not act on the device
 * directly: each queues work with SensorManager.EnqueueCommand, passing false. The queued start
 * subscribes OnTurningStateChanged, which detaches itself when the state becomes Stopped.
 * _isStarting and _isCancelCalling let a stop that arrives while a start is still queued make that
 * start skip itself.
 */
using Melvovex;
using System;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Joystick;

namespace G3DTools.Sensor
{
    /// <summary>
    /// ジョイスティック管理クラス.
    /// </summary>
    public static class JoystickManager
    {
        #region フィールド

        /// <summary>
        /// ジョイスティック初期化済みフラグ.
        /// </summary>
        private static bool _isInitialized = false;

        /// <summary>
        /// ジョイスティック.
        /// </summary>
        private static IBrasatecJoystick _joystick = null;

        /// <summary>
        /// 直接ターン.
        /// </summary>
        private static IJoystickTurnPresetDirection _turn = null;

        /// <summary>
        /// キャンセル指示済みフラグ.
        /// </summary>
        private static bool _isCancelCalling = false;

        /// <summary>
        /// 処理中フラグ.
        /// </summary>
        private static bool _isStarting = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// 直接ターン状態プロパティ.
        /// </summary>
        public static TurningState TurnState { get; private set; } = TurningState.Stopped;

        /// <summary>
        /// ジョイスティック最大速度プロパティ.
        /// </summary>
        public static double TrackSpeedMaximum
        {
            get
            {
                // Returns 0 whenever Initialize reports false, so _turn is never read before it
                // has been created.
                if (!Initialize())
                {
                    return 0;
                }

                return _turn.MaximumSpeed;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化をします.
        /// </summary>
        /// <returns>
        /// 成功時は<c>true</c>、失敗時は<c>false</c>.
        /// </returns>
        public static bool Initialize()
        {
            // While the sensor is invalid or disconnected, the cached flag is returned unchanged.
            // An earlier success still reports true, but no interface is fetched.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return _isInitialized;
            }

            // Later calls return early, so the joystick and turn objects are created once until
            // Dispose clears the flag.
            if (_isInitialized)
            {
                return _isInitialized;
            }

            try
            {
                _joystick = SensorManager.GetInterface<IBrasatecJoystick>();
                // The flag is set only when a joystick exists and supports preset-direction turns.
                // Otherwise it stays false and the next call tries again.
                if (_joystick != null &&
                    _joystick.IsSupported(JoystickTurnType.PresetDirectionTurn))
                {
                    _turn = (IJoystickTurnPresetDirection)_joystick.CreateTurn(
                        JoystickTurnType.PresetDirectionTurn);

                    _isInitialized = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed; the flag is still false because it is
                // set only as the last step.
                SensorManager.ErrorExt(ex);
            }

            return _isInitialized;
        }

        /// <summary>
        /// 後処理をします.
        /// </summary>
        public static void Dispose()
        {
            // The flag is cleared before stopping because the queued stop's finally block drops
            // _joystick only when isDispose is true and the manager is no longer initialized.
            _isInitialized = false;
            StopJoystick(true);
            // Only _turn is cleared here. _joystick is cleared by StopJoystick, either at once or
            // when its queued command runs.
            _turn = null;
        }

        /// <summary>
        /// ジョイスティックを開始をします.
        /// </summary>
        /// <param name="direction">回転方向.</param>
        /// <param name="speed">回転速度.</param>
        /// <returns>
        /// 成功時は<c>true</c>、失敗時は<c>false</c>.
        /// </returns>
        public static bool StartJoystick(DirectionPreset direction, double speed)
        {
            if (!Initialize())
            {
                return false;
            }

            try
            {
                // A start is ignored while the joystick already reports Turning, and the method
                // then falls through to return false.
                if (_joystick != null &&
                    _joystick.TurningState != TurningState.Turning)
                {
                    // Speed and preset are written to the shared turn object before queuing. The
                    // queued command passes that same object to the device.
                    _turn.Speed = speed;
                    _turn.Preset = direction;

                    // Marks a start as pending, so a StopJoystick call that finds the joystick not
                    // turning can request a cancel instead of doing nothing.
                    _isStarting = true;

                    // コマンド実行
                    SensorManager.EnqueueCommand((id) =>
                    {
                        try
                        {
                            // A stop requested while this command waited in the queue consumes the
                            // cancel flag, and the start is skipped entirely.
                            if (_isCancelCalling)
                            {
                                // キャンセル指示済み
                                _isCancelCalling = false;
                                _isStarting = false;
                                return;
                            }

                            _isStarting = false;

                            Logger.Info(
                                $"StartJoystick() : Direction=[{direction}], Speed=[{speed}]");

                            // The handler is attached just before starting so this turn's state
                            // changes reach TurnState. It removes itself on Stopped, and the catch
                            // removes it if starting throws.
                            _joystick.TurningStateChanged += OnTurningStateChanged;
                            _joystick.StartJoystick(_turn);
                        }
                        catch (Exception ex)
                        {
                            // エラーフォーマット整形通知する
                            SensorManager.ErrorExt(ex, "StartJoystick()");

                            _joystick.TurningStateChanged -= OnTurningStateChanged;
                        }
                    }, false);

                    // True means the start was queued, not that the joystick has begun turning.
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
        /// ジョイスティックを停止をします.
        /// </summary>
        /// <param name="isDispose">
        /// 廃棄する場合は<c>true</c> 廃棄しない場合は<c>false</c>.
        /// </param>
        /// <returns>
        /// 成功時は<c>true</c>、失敗時は<c>false</c>.
        /// </returns>
        public static bool StopJoystick(bool isDispose = false)
        {
            // Returns false without queuing anything or touching the cancel flags.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return false;
            }

            try
            {
                // A stop is queued only when the joystick reports some state other than Stopped.
                if (_joystick != null &&
                    _joystick.TurningState != TurningState.Stopped)
                {
                    // コマンド実行
                    SensorManager.EnqueueCommand((id) =>
                    {
                        try
                        {
                            Logger.Info("StopJoystick()");
                            _joystick.StopJoystick();
                        }
                        catch (Exception ex)
                        {
                            // エラーフォーマット整形通知する
                            SensorManager.ErrorExt(ex, "StopJoystick()");
                        }
                        finally
                        {
                            // The reference is dropped only for a dispose with the manager still
                            // uninitialized. If Initialize ran again before this command executed,
                            // its new joystick is kept.
                            if (isDispose && !_isInitialized)
                            {
                                _joystick = null;
                            }

                            // Both flags are reset so a stale cancel request cannot suppress the
                            // next start.
                            _isCancelCalling = false;
                            _isStarting = false;
                        }
                    }, false);

                    return true;
                }
                else
                {
                    // Nothing is turning yet. If a start is still queued, the flag tells that
                    // command to skip itself; otherwise any stale request is cleared.
                    if (_isStarting)
                    {
                        _isCancelCalling = true;
                    }
                    else
                    {
                        _isCancelCalling = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }

            // No command was queued on this path, so disposal drops the joystick immediately.
            if (isDispose)
            {
                _joystick = null;
            }

            return false;
        }

        /// <summary>
        /// 直接ターン状態変更イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベント通知者.</param>
        /// <param name="e">イベント情報.</param>
        private static void OnTurningStateChanged(
            object sender, TurningStateChangedEventArgs e)
        {
            Logger.Info(
                $"State : Type=[Turning], State=[{e.TurningState}]");

            // TurnState follows every notification, not only Stopped.
            TurnState = e.TurningState;
            if (e.TurningState == TurningState.Stopped)
            {
                // Prefers the sender, so the handler is removed from the joystick that raised the
                // event even if _joystick has since been cleared or replaced.
                var joystick = sender as IBrasatecJoystick ?? _joystick;
                if (joystick != null)
                {
                    joystick.TurningStateChanged -= OnTurningStateChanged;
                }
            }
        }

        #endregion
    }
}
