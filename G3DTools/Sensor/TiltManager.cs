/*
 * Wraps the sensor's tilt and tilt-compensator interfaces behind static calls, so the rest of the
 * program can start or stop tilt streaming, read one tilt sample and switch compensation on or
 * off. Every public call except StopStreaming and Dispose first runs Initialize, which succeeds
 * only while SensorManager reports a valid sensor and ConnectionManager a live connection, and
 * which queues a compensator enable. Device calls are queued through SensorManager.EnqueueCommand
 * rather than made inline, so state such as IsEnabledCompensator changes only when the queued
 * command runs. Streamed tilt values and states are forwarded to NotifyTiltValue and
 * NotifyTiltState, and a two-second timer decides whether an out-of-range state lasts long enough
 * to report.
 */
using Melvovex;
using System;
using System.Windows.Threading;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Tilt;

namespace G3DTools.Sensor
{
    /// <summary>
    /// Tilt센서 관리 
    /// </summary>
    public static class TiltManager
    {
        #region Private fields --------------

        /// <summary>
        /// 초기화 여부
        /// </summary>        
        private static bool _isInitialized = false;
        
        /// <summary>
        /// 과경사 타이머
        /// </summary>
        public static DispatcherTimer _tiltOverrangeTimer = new DispatcherTimer();

        #endregion --------------------------

        #region Public fields ---------------

        /// <summary>
        /// 경사보정기 사용 여부
        /// </summary>
        public static bool IsEnabledCompensator { get; private set; } = false;

        /// <summary>
        /// 경사 값 수신 시 알림
        /// </summary>
        public static Action<LevelTilt> NotifyTiltValue;

        /// <summary>
        /// 경사 상탯 값 수신 시 알림
        /// </summary>
        public static Action<TiltState> NotifyTiltState;

        /// <summary>
        /// 경사 상태값
        /// </summary>
        public static TiltState TiltState { get; private set; } = TiltState.Ok;
        #endregion ---------------------------

        #region Initialize --------------------------

        /// <summary>
        /// 초기화
        /// </summary>
        /// <returns></returns>
        public static bool Initialize()
        {
            // Once initialized, later calls return true at once; without a valid, connected sensor
            // they return the stored flag, which stays false until a call succeeds.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected
                || _isInitialized)
            {
                return _isInitialized;
            }

            try
            {
                // A non-Ok tilt state must last this 2 seconds before OnTiltOverrangeTick reports
                // it.
                _tiltOverrangeTimer.Interval = TimeSpan.FromSeconds(2);
                // Removing before adding keeps exactly one Tick subscription when Initialize runs
                // again after Dispose has reset the flag.
                _tiltOverrangeTimer.Tick -= OnTiltOverrangeTick;
                _tiltOverrangeTimer.Tick += OnTiltOverrangeTick;

                IBrasatecTiltCompensator brasatecTiltCompe = SensorManager.GetInterface<IBrasatecTiltCompensator>();
                if (brasatecTiltCompe != null)
                {
                    // The enable runs later on the command queue; its errors are reported there
                    // and do not reach this method's catch.
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            if (!brasatecTiltCompe.IsCompensatorEnabled) // 이미 enable 상태인지 조사
                            {
                                Logger.Info("EnableCompensator()");
                                brasatecTiltCompe.EnableCompensator();
                            }
                            // Set whether or not the device was already enabled, so
                            // OnTiltStateChanged starts driving the over-range timer from here on.
                            IsEnabledCompensator = true;
                        }
                        catch (Exception e)
                        {
                            SensorManager.ErrorExt(e, "EnableCompensator()");
                        }
                    }, false);
                    // Marked initialized as soon as the command is queued, before it has run; if
                    // no compensator interface is found the flag stays false and every caller that
                    // depends on Initialize gives up.
                    _isInitialized = true;
                }
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }

            return _isInitialized;
        }
        #endregion ------------------------------

        #region Streaming --------------------------

        /// <summary>
        /// Streaming 수신 시작
        /// </summary>
        /// <returns></returns>
        public static bool StartStreaming()
        {
            // Streaming can start only after Initialize has succeeded, which has also queued the
            // compensator enable ahead of this command.
            if (!Initialize())
            {
                return false;
            }

            try
            {
                IBrasatecTilt brasatecTilt = SensorManager.GetInterface<IBrasatecTilt>();
                // Only an Available stream is started; a null interface or a stream that is
                // already Streaming falls through without queueing anything.
                if (brasatecTilt?.StreamingState == StreamingState.Available)
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            Logger.Info("StartStreamingTiltValues()");
                            // Handlers are attached inside the queued command, just before
                            // streaming begins; StopStreaming detaches the same two.
                            brasatecTilt.TiltChanged += OnTiltChanged;
                            brasatecTilt.TiltStateChanged += OnTiltStateChanged;
                            brasatecTilt.StartStreamingTiltValues();
                        }
                        catch (Exception e)
                        {
                            SensorManager.ErrorExt(e, "StartStreamingTiltValues()");
                        }
                    }, false);
                }
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }

            // Returns false on every path, including when the start command was queued, so the
            // result does not tell whether streaming began.
            return false;
        }

        /// <summary>
        /// Streaming 수신 종료
        /// </summary>
        /// <returns></returns>
        public static bool StopStreaming()
        {
            // Does not call Initialize, so Dispose can use it after the initialized flag has been
            // cleared.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return false;
            }

            // Besides the connection flag, the SensorManager link itself must report Connected
            // before a stop command is sent.
            if (SensorManager.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
            {
                return false;
            }

            try
            {
                IBrasatecTilt brasatecTilt = SensorManager.GetInterface<IBrasatecTilt>();
                // Only a stream in the Streaming state is stopped; otherwise nothing is queued and
                // the handlers stay attached.
                if (brasatecTilt?.StreamingState == StreamingState.Streaming)
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            Logger.Info("StopStreamingTiltValues()");
                            brasatecTilt.StopStreamingTiltValues();
                        }
                        catch (Exception e)
                        {
                            SensorManager.ErrorExt(e, "StopStreamingTiltValues()");
                        }
                        finally
                        {
                            // Detached in finally so tilt events stop reaching the notifications
                            // even when the device stop throws.
                            brasatecTilt.TiltChanged -= OnTiltChanged;
                            brasatecTilt.TiltStateChanged -= OnTiltStateChanged;
                        }
                    }, false);
                }
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }

            return false;
        }
        #endregion ------------------------------

        #region Tilt -------------------------------

        /// <summary>
        /// 경사보정 값 확인
        /// </summary>
        /// <returns></returns>
        public static LevelTilt GetTilt()
        {
            if (!Initialize())
            {
                return null;
            }

            try
            {
                IBrasatecTilt brasatecTilt = SensorManager.GetInterface<IBrasatecTilt>();
                // A sample is read synchronously, outside the command queue, and only while the
                // stream is Available; during streaming this returns null and values arrive
                // through NotifyTiltValue instead.
                if (brasatecTilt?.StreamingState == StreamingState.Available)
                {
                    return brasatecTilt.GetTilt();
                }
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }

            return null;
        }

        /// <summary>
        /// 경사보정 사용
        /// </summary>
        /// <returns></returns>
        public static bool EnableCompensator()
        {
            if (!Initialize())
            {
                return false;
            }

            try
            {
                IBrasatecTiltCompensator brasatecTiltCompe = SensorManager.GetInterface<IBrasatecTiltCompensator>();
                if (brasatecTiltCompe != null)
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            if (!brasatecTiltCompe.IsCompensatorEnabled) // 이미 enable 상태인지 조사
                            {
                                Logger.Info("EnableCompensator()");
                                brasatecTiltCompe.EnableCompensator();
                            }
                            IsEnabledCompensator = true;
                        }
                        catch (Exception e)
                        {
                            SensorManager.ErrorExt(e, "EnableCompensator()");
                        }
                    }, false);
                    // True means the enable was queued, not that it succeeded;
                    // IsEnabledCompensator reflects the outcome once the command runs.
                    return true;
                }
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }

            return false;
        }

        /// <summary>
        /// 경사보정 제거
        /// </summary>
        /// <returns></returns>
        public static bool DisableCompensator()
        {
            if (!Initialize())
            {
                return false;
            }

            try
            {
                IBrasatecTiltCompensator brasatecTiltCompe = SensorManager.GetInterface<IBrasatecTiltCompensator>();
                if (brasatecTiltCompe != null)
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            // Only an enabled compensator is switched off, but
                            // IsEnabledCompensator is cleared in both cases.
                            if (brasatecTiltCompe.IsCompensatorEnabled) // enable 상태면 disable
                            {
                                Logger.Info("DisableCompensator()");
                                // Stopping a pending over-range timer first keeps its report from
                                // firing after compensation has been turned off.
                                _tiltOverrangeTimer.Stop();
                                brasatecTiltCompe.DisableCompensator();
                            }
                            IsEnabledCompensator = false;
                        }
                        catch (Exception e)
                        {
                            SensorManager.ErrorExt(e, "DisableCompensator()");
                        }
                    }, false);
                    return true;
                }

                // Also returns true when no compensator interface is found, without queueing
                // anything.
                return true;
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }

            return false;
        }
        #endregion -----------------------------

        #region Dispose ----------------------------

        /// <summary>
        /// 제거
        /// </summary>
        public static void Dispose()
        {
            // Clearing the flag first makes the next Initialize call set everything up again,
            // including re-queueing the compensator enable.
            _isInitialized = false;
            IsEnabledCompensator = false;
            _tiltOverrangeTimer.Stop();
            // Stops streaming only if the sensor is still connected and streaming; otherwise the
            // tilt handlers remain attached.
            StopStreaming();
        }
        #endregion ----------------------------

        #region Event Handler ----------------------

        /// <summary>
        /// 과경사 타이머 만료에 대한 EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnTiltOverrangeTick(object sender, EventArgs e)
        {
            // Fires once a non-Ok state has lasted the full interval; the message is skipped while
            // the bubble view is shown or the link is down.
            if (!ViewAdapter.IsBubbleShow && !ConnectionManager.IsLinkDowned)
                App.SendMessage("@_STS006");

            // Stopped after one tick so the over-range message is sent once per out-of-range
            // episode.
            _tiltOverrangeTimer.Stop();
        }

        /// <summary>
        /// 경사값 수신에 대한 EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnTiltChanged(object sender, TiltChangedEventArgs e)
        {
            NotifyTiltValue?.Invoke(e.Tilt);
        }

        /// <summary>
        /// 경사보정 상태값 수신에 대한 EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnTiltStateChanged(object sender, TiltStateChangedEventArgs e)
        {
            Logger.Info($"State : Type=[Tilt], State=[{e.TiltState}]");
            // State changes drive the over-range timer only while compensation is enabled and the
            // bubble view is hidden; the stored state and the notification below update in every
            // case.
            if (IsEnabledCompensator && !ViewAdapter.IsBubbleShow)
            {
                if (e.TiltState == TiltState.Ok)
                {
                    // Example: Ok, then out of range at 0 s starts the timer; back to Ok at 1 s
                    // stops it and nothing is sent. If out of range lasts past 2 s, the tick sends
                    // @_STS006 and stops the timer, so the later Ok finds it stopped and sends
                    // @_STS007.
                    if (_tiltOverrangeTimer.IsEnabled)
                    {
                        _tiltOverrangeTimer.Stop();
                    }
                    else
                    {
                        // An Ok state with the timer stopped, including one that did not follow an
                        // out-of-range state, sends this message unless the link is down.
                        if (!ConnectionManager.IsLinkDowned)
                            App.SendMessage("@_STS007");
                    }
                }
                else
                {
                    // Any state other than Ok starts the timer.
                    _tiltOverrangeTimer.Start();
                }
            }
            // Stored before subscribers are told, so a NotifyTiltState handler that reads
            // TiltState sees the new value.
            TiltState = e.TiltState;
            NotifyTiltState?.Invoke(e.TiltState);
        }
        #endregion --------------------------
    }
}
