/*
 * Simulates a total station on top of MockSimulatorBase. Measurements return randomized angle and
 * optional distance observations, and searches step the idle angles across a range with a 200 ms
 * pause per position. The instrument timer raises idle-angle, tracking and tick events. Each
 * method that measures, moves or searches first saves the tracking flag and stops tracking if it
 * is on, then restores tracking after the work succeeds. Searches poll a cancel flag that
 * StopSearch sets and only ResetSearch clears.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Driver.MockBase;

namespace Brimeto.Brasatec.Driver.MockTotalStation
{
    public class MockSimulator : MockSimulatorBase
    {
        /// <summary>
        /// Checked after each search position and never cleared by the search methods. Once set,
        /// every later search returns "Search canceled" after its first position until ResetSearch
        /// runs.
        /// </summary>
        private bool _shouldCancelSearch;
        /// <summary>
        /// While true, every instrument timer tick also raises TrackingObservations.
        /// </summary>
        private bool _isTrackingActive;

        public event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;
        public event EventHandler<TrackingObservationsEventArgs> TrackingObservations;
        public event EventHandler<EventArgs> TimerTicks;

        /// <summary>
        /// Suspends the instrument timer while the observations are built. The container always
        /// holds the angle first, and holds a distance second only for
        /// MeasurementType.AnglesAndDistance.
        /// </summary>
        public IObservationContainer Measure(MeasurementSettings settings)
        {
            // Tracking is stopped through StopTracking and restarted through StartTracking, so
            // each call costs two 200 ms waits when tracking was on.
            var hadTracking = _isTrackingActive;
            if (_isTrackingActive)
                StopTracking();
            IsBusy = true;
            SuspendInstrumentTimer();

            var angle = new AngleObservation(GetRandomizedIdleAngles());
            var observations = new List<IObservation> { angle };
            if (settings.MeasurementType == MeasurementType.AnglesAndDistance)
            {
                var distance = new DistanceObservation(GetRandomizedDistance());
                observations.Add(distance);
            }

            IsBusy = false;
            ResumeInstrumentTimer();
            if (hadTracking)
                StartTracking();

            return new ObservationContainer(observations.ToArray());
        }

        /// <summary>
        /// Wraps the base joystick start so tracking is paused around it and restored afterwards.
        /// </summary>
        public override void StartJoystick(Brimeto.Brasatec.Interfaces.Joystick.DirectionPreset turn, int speed)
        {
            var hadTracking = _isTrackingActive;
            if (_isTrackingActive)
                StopTracking();

            base.StartJoystick(turn, speed);

            if (hadTracking)
                StartTracking();
        }

        public override void StartJoystick(double horizontalSpeed, double verticalSpeed)
        {
            var hadTracking = _isTrackingActive;
            if (_isTrackingActive)
                StopTracking();

            base.StartJoystick(horizontalSpeed, verticalSpeed);

            if (hadTracking)
                StartTracking();
        }

        public void ChangeFace()
        {
            double newHorz, newVert;
            var hadTracking = _isTrackingActive;
            if (_isTrackingActive)
                StopTracking();

            // Gives the opposite face. For example, horizontal 1.0 and vertical 1.5 become 1.0 + π
            // ≈ 4.1416 and 2π − 1.5 ≈ 4.7832.
            var angles = GetRandomizedIdleAngles();
            newHorz = angles.HorizontalAngle + Math.PI;
            newVert = 2*Math.PI - angles.VerticalAngle;
            TurnTo(new SphericalAngles(newHorz, newVert));

            if (hadTracking)
                StartTracking();
        }

        public void StartTracking()
        {
            // The flag is only set after the wait, so ticks during the wait report no tracking.
            WaitTimeOut(200);
            _isTrackingActive = true;
        }

        public void StopTracking()
        {
            _isTrackingActive = false;
            //Wait a bit to mimic the stop action
            WaitTimeOut(200);
        }

        public string Search(SearchParameterRelativeAngles searchParameter)
        {
            var hadTracking = _isTrackingActive;
            if (_isTrackingActive)
                StopTracking();
            IsBusy = true;

            var idle = GetRandomizedIdleAngles();
            // The scan is centred on the current idle angles and spans plus or minus the given
            // half-widths. A negative half-width puts start past end, so the loops do not run.
            var startHorz = idle.HorizontalAngle - searchParameter.HorizontalAngle;//left
            var startVert = idle.VerticalAngle - searchParameter.VerticalAngle;//up
            var endHorz = idle.HorizontalAngle + searchParameter.HorizontalAngle;//right
            var endVert = idle.VerticalAngle + searchParameter.VerticalAngle;//down
            // The range is split into ten steps. For example, a half-width of 0.5 gives a step of
            // 0.1 and up to 11 positions per axis, since float accumulation can miss the last one.
            // With a half-width of 0, the 0.01 floor makes start equal end, which gives exactly
            // one position.
            var stepHorz = 2*searchParameter.HorizontalAngle/10;
            // if stepHorz is 0 no angle is scanned
            stepHorz = Math.Max(0.01, stepHorz);
            var stepVert = 2 * searchParameter.VerticalAngle/10;
            // if stepVert is 0 no angle is scanned
            stepVert = Math.Max(0.01, stepVert);
            var currentHorz = startHorz;
            while (currentHorz <= endHorz)
            {
                var currentVert=startVert;
                while (currentVert<=endVert)
                {
                    // Assigning IdleAngles moves the simulated pointing. At 200 ms per position,
                    // an 11 by 11 grid takes about 24 seconds.
                    IdleAngles=new SphericalAngles(currentHorz,currentVert);
                    WaitTimeOut(200);
                    // A cancel is only noticed after a position has been visited and waited on.
                    if (_shouldCancelSearch)
                    {
                        IsBusy = false;
                        return "Search canceled";
                    }

                    currentVert += stepVert;
                }
                
              currentHorz += stepHorz;
            }
            IsBusy = false;
            if (hadTracking)
                StartTracking();
            // An empty string means the sweep finished; the only other result is "Search
            // canceled".
            return "";
        }

        public string SearchHorizontal(SearchParameterHorizontalAngle searchParameter)
        {
            var hadTracking = _isTrackingActive;
            if (_isTrackingActive)
                StopTracking();
            IsBusy = true;

            var idle = GetRandomizedIdleAngles();
            var startHorz = idle.HorizontalAngle - searchParameter.HorizontalAngle;//left
            var endHorz = idle.HorizontalAngle + searchParameter.HorizontalAngle;//right
            // Uses the same ten-step split and 0.01 floor as Search, but along one axis only.
            var stepHorz = 2 * searchParameter.HorizontalAngle / 10;
            // if stepHorz is 0 no angle is scanned
            stepHorz = Math.Max(0.01, stepHorz);
            var currentHorz = startHorz;
            while (currentHorz <= endHorz)
            {
                // The horizontal sweep keeps the current vertical angle for every step.
                IdleAngles = new SphericalAngles(currentHorz, idle.VerticalAngle);
                WaitTimeOut(200);
                if (_shouldCancelSearch)
                {
                    IsBusy = false;
                    return "Search canceled";
                }

                currentHorz += stepHorz;
            }
            IsBusy = false;
            if (hadTracking)
                StartTracking();
            return "";
        }

        public void ResetSearch()
        {
            _shouldCancelSearch = false;
        }

        public void StopSearch()
        {
            _shouldCancelSearch = true;
        }

        protected override void OnInstrumentTimerTicks()
        {
            // The base tick runs first, then the three events are raised in a fixed order.
            base.OnInstrumentTimerTicks();

            var idleAngle = new AngleObservation(GetRandomizedIdleAngles());
            // The handler is copied to a local before the null check and the call.
            var handler = IdleAnglesChanged;
            if (handler != null)
                handler(this, new IdleAnglesEventArgs(idleAngle.Angles));

            if (_isTrackingActive && TrackingObservations != null)
            {
                // NextDouble lies in [0, 1), so the tracked distance falls in [100, 110).
                var distance = new DistanceObservation(100 + Rnd.NextDouble() * 10);
                TrackingObservations(this, new TrackingObservationsEventArgs(new ObservationContainer(new IObservation[]{idleAngle, distance}), null));
            }

            // Raised on every tick, whatever the tracking state, with null event arguments.
            if (TimerTicks != null)
                TimerTicks.Invoke(this, null);
        }
    }
}
