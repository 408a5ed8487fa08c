/*
 * Controls the sensor's tracking mode through a cached tracking interface and turns tracking
 * observations into measurement messages. Initialize fetches and keeps the interface once the
 * sensor is valid and connected; StartTracking and StopTracking queue the device calls through
 * SensorManager.EnqueueCommand and attach or detach the two event handlers. IsTracking follows the
 * states the device reports, so it changes only after a queued command has taken effect, and a
 * NotTracking state also detaches the handlers. Distance-bearing observations are passed to
 * SensorDataManager through a countdown that forwards only some of them.
 */
using Melvovex;
using System;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace G3DTools.Sensor
{
    public static class TrackingManager
    {
        #region Private Fields -------------------

        /// <summary>
        /// 초기화 여부
        /// </summary>
        private static bool _isInitialized = false;

        /// <summary>
        /// 초기화된 BrasatecTracking 인스턴스 재사용
        /// </summary>
        private static IBrasatecTracking _brasatecTracking = null;

        /// <summary>
        /// 측정값 전달 간격 카운터
        /// </summary>
        private static int _measureCnt = 1;
        #endregion -----------------------

        #region Public Property ------------------

        /// <summary>
        /// Tracking 중인지 여부
        /// </summary>
        public static bool IsTracking { get; private set; } = false;
        #endregion ------------------------

        #region Initialize -----------------------

        /// <summary>
        /// 초기화
        /// </summary>
        /// <returns>초기화 여부</returns>
        public static bool Initialize()
        {
            // Returns the stored flag without retrying once initialized, or while the sensor is
            // invalid or disconnected.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || _isInitialized)
            {
                return _isInitialized;
            }

            try
            {
                // The interface is cached here and reused by every start and stop until a dispose
                // clears it.
                _brasatecTracking = SensorManager.GetInterface<IBrasatecTracking>();
                if (_brasatecTracking != null)
                {
                    _isInitialized = true;
                }
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }
            
            return _isInitialized; 
        }
        #endregion ------------------------

        #region Controll Tracking ----------------

        /// <summary>
        /// Tracking 시작
        /// </summary>
        /// <param name="mode">track mode</param>
        /// <returns>시작 여부</returns>
        public static bool StartTracking(TrackingMode mode = TrackingMode.Normal)
        {
            if (!Initialize())
            {
                return false;
            }

            try
            {
                // Skipped when tracking is already reported; IsTracking becomes true only when
                // OnTrackingStateChanged receives the Tracking state.
                if (_brasatecTracking != null && !IsTracking)
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            Logger.Info($"StartTracking() : TrackingMode=[{mode}]");
                            // Handlers are attached before the start call so the first state
                            // change and observations reach them.
                            _brasatecTracking.TrackingStateChanged += OnTrackingStateChanged;
                            _brasatecTracking.NewTrackingObservations += OnNewTrackingObservations;
                            _brasatecTracking.StartTracking(mode);
                        }
                        catch (Exception e)
                        {
                            SensorManager.ErrorExt(e, "StartTracking()");
                            // On failure the handlers are removed again, so a later start attaches
                            // them only once.
                            if (_brasatecTracking != null)
                            {
                                _brasatecTracking.TrackingStateChanged -= OnTrackingStateChanged;
                                _brasatecTracking.NewTrackingObservations -= OnNewTrackingObservations;
                            }
                        }
                    }, false);
                    // True means the start was queued, not that tracking began.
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
        /// Tracking 종료
        /// </summary>
        /// <param name="isDispose">event, 인스턴스 제거 여부</param>
        /// <returns>종료 여부</returns>
        public static bool StopTracking(bool isDispose = false)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return false;
            }

            try
            {
                if (_brasatecTracking != null)
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            if (IsTracking)
                            {
                                Logger.Info("StopTracking()");
                                // Without a Connected link the device is not asked to stop; the
                                // state is cleared and the handlers detached locally instead.
                                if(SensorManager.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
                                {
                                    Logger.Info($"State : Type=[Tracking], State=[{TrackingState.NotTracking}]");
                                    IsTracking = false;
                                    _brasatecTracking.TrackingStateChanged -= OnTrackingStateChanged;
                                    _brasatecTracking.NewTrackingObservations -= OnNewTrackingObservations;
                                }
                                else
                                {
                                    // When connected, the handlers stay attached until
                                    // OnTrackingStateChanged receives NotTracking and removes
                                    // them.
                                    _brasatecTracking.StopTracking();
                                }
                            }

                            // Dispose clears the flag before calling, so this branch drops the
                            // cached interface; the flag is read when the command runs, so an
                            // Initialize that succeeds in between keeps the interface.
                            if (isDispose && !_isInitialized)
                            {
                                if (_brasatecTracking != null)
                                {
                                    _brasatecTracking.TrackingStateChanged -= OnTrackingStateChanged;
                                    _brasatecTracking.NewTrackingObservations -= OnNewTrackingObservations;
                                }
                                IsTracking = false;
                                _brasatecTracking = null;
                            }
                        }
                        catch (Exception e)
                        {
                            SensorManager.ErrorExt(e, "StopTracking()");
                            // Besides the log entry, a stop failure is also sent as app message
                            // @_ERR0030.
                            App.SendMessage("@_ERR0030");
                        }
                    }, false);
                    return true;
                }
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }

            // Reached when no interface was cached or an exception occurred before queueing; an
            // invalid or disconnected sensor returns earlier and keeps the cached interface.
            if (isDispose)
            {
                _brasatecTracking = null;
            }

            return false;
        }
        #endregion ---------------------------

        #region Dispose ----------------------------

        /// <summary>
        /// 제거
        /// </summary>
        public static void Dispose()
        {
            // Cleared first so the queued stop takes its dispose branch and the next Initialize
            // fetches the interface again.
            _isInitialized = false;
            StopTracking(true);
        }
        #endregion ----------------------------

        #region TrakingEvent Handler -------------

        /// <summary>
        /// Tracking Start/Stop 수신에 대취한 EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnTrackingStateChanged(object sender, TrackingStateChangedEventArgs e)
        {
            Logger.Info($"State : Type=[Tracking], State=[{e.TrackingState}]");
            // Any state other than Tracking counts as not tracking, but only NotTracking detaches
            // the handlers.
            IsTracking = e.TrackingState == TrackingState.Tracking;
            if (e.TrackingState == TrackingState.NotTracking)
            {
                _brasatecTracking.TrackingStateChanged -= OnTrackingStateChanged;
                _brasatecTracking.NewTrackingObservations -= OnNewTrackingObservations;
            }
        }

        /// <summary>
        /// Tracking 관측값 수신에 대한 EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnNewTrackingObservations(object sender, TrackingObservationsEventArgs e)
        {
            try
            {
                IObservationContainer observationContainer = e.GetMeasurement();
                // Observations without a distance are ignored and do not count toward the
                // countdown.
                if (!observationContainer.HasObservation<IDistanceObservation>())
                {
                    return;
                }

                // Countdown: after a forwarded measurement the counter is 5, so the next four
                // distance observations only decrement it from 5 to 1 and the fifth is forwarded;
                // the initial value 1 lets the first one through.
                if (_measureCnt > 1)
                {
                    _measureCnt--;
                    return;
                }

                // If the data is rejected the counter stays at 1, so the next distance observation
                // is tried again.
                if (SensorDataManager.SetMeasurementData(observationContainer))
                {
                    App.SendMessage("@_AVD" + SensorDataManager.AVD);
                    _measureCnt = 5;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
        }
        #endregion --------------------------
    }
}
