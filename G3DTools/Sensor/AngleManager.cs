/*
 * Controls the sensor's idle-angle stream and the horizontal angle offset, running each sensor
 * call as a queued command through SensorManager. StartIdleAnglesStream builds the one-second
 * timer and subscribes OnIdleAnglesChanged. That handler forwards each idle reading to
 * SensorDataManager, and also to App.SendMessage when IsEnableSrm is set. The timer and the
 * _measuring flag hold back readings for a short window after a measurement or tracking run ends.
 * Every public method returns at once when the sensor is invalid or not connected.
 */
using System;
using System.Windows.Threading;
using Melvovex;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;
namespace G3DTools.Sensor
{
    public static class AngleManager
    {
        /// <summary>
        /// Created on the first StartIdleAnglesStream call; each tick stops the timer and clears
        /// _measuring, which ends the quiet window.
        /// </summary>
        private static DispatcherTimer _checkTimer;
        private static bool _measuring;

        public static bool IsEnableSrm { get; set; }

        public static void Dispose()
        {
            StopIdleAnglesStream();
        }

        public static void StartIdleAnglesStream()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) return;

            // Built before the stream starts, so OnIdleAnglesChanged, which is attached only in
            // the queued command, never finds the timer null.
            if (_checkTimer == null)
            {
                _checkTimer = new DispatcherTimer(DispatcherPriority.Background)
                {
                    Interval = TimeSpan.FromSeconds(1)
                };
                _checkTimer.Tick += (s, e) =>
                {
                    _checkTimer.Stop();
                    _measuring = false;
                };
            }

            try
            {
                var angles = SensorManager.GetInterface<IBrasatecIdleAngles>();
                // Only a stopped stream is started, and the handler is attached after
                // StartStreamingIdleAngles, so a failed start leaves it detached.
                if (angles != null && angles.CurrentStreamingState == StreamingState.Stopped)
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            Logger.Info("StartStreamingIdleAngles()");
                            angles.StartStreamingIdleAngles();
                            angles.IdleAnglesChanged += OnIdleAnglesChanged;
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "StartStreamingIdleAngles()"); }
                    }, false);
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
        }

        public static void StopIdleAnglesStream()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) return;

            try
            {
                var angles = SensorManager.GetInterface<IBrasatecIdleAngles>();
                if (angles != null && angles.CurrentStreamingState == StreamingState.Started)
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            Logger.Info("StopStreamingIdleAngles()");
                            angles.StopStreamingIdleAngles();
                            angles.IdleAnglesChanged -= OnIdleAnglesChanged;
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "StopStreamingIdleAngles()"); }
                    }, false);
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
        }

        /// <summary>
        /// Returns true once the change is queued, not when it is applied; returns false when the
        /// sensor is unavailable or lacks the adjustment interface.
        /// </summary>
        public static bool SetHorizontalAngle(double angle, bool isStationSetup = false)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) return false;

            try
            {
                var angleAdj = SensorManager.GetInterface<IBrasatecHorizontalAngleAdjustment>();
                if (angleAdj != null)
                {
                    SensorManager.EnqueueCommand(id =>
                    {
                        try
                        {
                            var angles = SensorManager.GetInterface<IBrasatecIdleAngles>();
                            if (angles != null)
                            {
                                var sphericalAngles = angles.GetIdleAngles();
                                var offset = angleAdj.GetHorizontalAngleOffset();
                                Logger.Info($"SetHorizontalAngleOffset() : Offset=[{offset}]");
                                // Moves the offset by the gap between the requested angle and the
                                // current reading: a reading of 30, an offset of 5 and a requested
                                // 100 give -30 + 5 + 100 = 75.
                                angleAdj.SetHorizontalAngleOffset(-sphericalAngles.HorizontalAngle + offset + angle);
                            }
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "SetHorizontalAngleOffset()"); }
                    }, false);

                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }

            return false;
        }

        /// <summary>
        /// While measuring or tracking, each reading stops the timer and sets _measuring. The first
        /// reading afterwards starts the timer and is still forwarded; readings in the next second
        /// are dropped until the tick.
        /// </summary>
        private static void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
        {
            if (!MeasurementManager.IsMeasuring && !TrackingManager.IsTracking)
            {
                if (!_checkTimer.IsEnabled)
                {
                    if (_measuring) _checkTimer.Start();
                }
                else
                {
                    return;
                }

                SensorDataManager.SetMeasurementData(e.Angles);

                if (IsEnableSrm)
                    App.SendMessage(@"@_SRM" + SensorDataManager.SRM);
            }
            else
            {
                _checkTimer.Stop();
                _measuring = true;
            }
        }
    }
}
