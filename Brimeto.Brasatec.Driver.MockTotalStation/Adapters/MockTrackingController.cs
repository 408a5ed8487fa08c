using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.Driver.MockTotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Adapters
{
    /// <summary>
    /// Tracking implementation mock
    /// </summary>
    internal class MockTrackingController : BrasatecTrackingBase
    {
        #region Fields

        /// <summary>
        /// Mock sensor
        /// </summary>
        private readonly MockSensor mMockSensor;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MockTrackingController"/> class.
        /// </summary>
        /// <param name="mockSensor">mock sensor marker</param>
        public MockTrackingController(MockSensor mockSensor)
        {
            mMockSensor = mockSensor;
            // Observations from the simulator are forwarded regardless of the tracking state this
            // controller reports.
            mMockSensor.Simulator.TrackingObservations += NewTrackingObServations;
        }

        #endregion

        /// <summary>
        /// List supported tracking modes.
        /// <para/>This method will be called soon after server start to cache all data.
        /// </summary>
        /// <returns>List of TrackingMode</returns>
        public override IEnumerable<TrackingMode> ListSupportedTrackingModes()
        {
            yield return TrackingMode.Normal;
            yield return TrackingMode.TenHz;
            yield return TrackingMode.TwentyHz;
        }

        /// <summary>
        /// Returns true if supported
        /// </summary>
        /// <param name="target">The target that should be checked.</param>
        /// <returns>Boolean that indicates whether the selected target is ready to use for stop and go tracking mode or not.</returns>
        public override bool IsTargetSupported(ITarget target)
        {
            // Checks against the standard mode only; faster speeds go through the two-argument
            // overload.
            return IsTargetSupported(target, TrackingMode.Normal);
        }

        /// <summary>
        /// Checks if target and tracking speed is supported.
        /// </summary>
        /// <param name="target">The target that should be checked.</param>
        /// <param name="speed">The speed that should be checked.</param>
        /// <returns>It returns true if the target is supported otherwise false.</returns>
        public override bool IsTargetSupported(ITarget target, TrackingMode speed)
        {

            // Speed is validated before the null check, so an unsupported speed with a null target
            // reports the speed.
            if (IsSupported(speed) == false)
            {
                throw new ArgumentException("Given tracking mode is not supported", "speed");
            }

            if (target == null)
            {
                throw new ArgumentNullException("Target");
            }

            // Finelock prism targets are rejected at every speed.
            if (target is IPrismFinelockTarget)
            {
                return false;
            }

            switch (speed)
            {
                case TrackingMode.Normal:
                case TrackingMode.TenHz:
                case TrackingMode.TwentyHz:
                    return true;

                default:
                    // Reached only for a speed listed as supported but missing from this switch.
                    throw new System.ArgumentException("Tracking speed is unknown.", "speed");
            }
        }

        /// <summary>
        /// Starts tracking.
        /// </summary>
        /// <exception cref="TargetNotSupportedException">If target is not supported</exception>
        public override void StartTracking()
        {
            StartTracking(TrackingMode.Normal);
        }

        /// <summary>
        /// Starts tracking
        /// </summary>
        /// <param name="speed">speed of the tracking</param>
        public override void StartTracking(TrackingMode speed)
        {
            // Sensor errors are raised before the state changes, so a failure here leaves the
            // tracking state untouched.
            mMockSensor.ThrowSensorErrors();

            try
            {
                TrackingState = TrackingState.Starting;

                // The target comes from the target interface of the same sensor, so tracking
                // follows whatever target was last set there.
                var target = mMockSensor.GetInterface<IBrasatecTargets>(new InterfaceType<IBrasatecTargets>("Target")).GetTarget();

                if (target == null)
                {
                    throw new NoTargetConfiguredException();
                }

                // Support is checked at the standard speed only, not at the requested one.
                if (IsTargetSupported(target) == false)
                {
                    throw new TargetNotSupportedException();
                }

                // Normal gives 500 ms, TenHz 250 ms and TwentyHz 125 ms; each step halves the
                // interval.
                mMockSensor.Simulator.SetInstrumentTimer((int)GetTimerValueInMilliSeconds(speed));
                mMockSensor.Simulator.StartTracking();

                TrackingState = TrackingState.Tracking;
            }
            catch
            {
                // Any failure while starting, including a missing or unsupported target, falls
                // back to stopped before rethrowing.
                TrackingState = TrackingState.NotTracking;
                throw;
            }
        }

        /// <summary>
        /// Gets timer value
        /// </summary>
        /// <param name="speed">tracking mode</param>
        /// <returns>value in milliseconds</returns>
        private double GetTimerValueInMilliSeconds(TrackingMode speed)
        {
            switch (speed)
            {
                case TrackingMode.Normal:
                    return 500;

                case TrackingMode.TenHz:
                    return 250;

                case TrackingMode.TwentyHz:
                    return 125;

                default:
                    throw new ArgumentException("Tracking mode unknown.", "speed");
            }
        }

        /// <summary>
        /// Stops tracking.
        /// </summary>
        public override void StopTracking()
        {
            // Sensor errors are raised before the state moves to stopping, so a failure here
            // leaves it running.
            mMockSensor.ThrowSensorErrors(true);

            try
            {
                TrackingState = TrackingState.Stopping;

                mMockSensor.Simulator.StopTracking();

                TrackingState = TrackingState.NotTracking;
            }
            catch
            {
                // A failed stop restores the running state, because the simulator may still be
                // tracking.
                TrackingState = TrackingState.Tracking;
                throw;
            }
        }

        /// <summary>
        /// Called when tracking observations are arrived
        /// </summary>
        /// <param name="sender">originator of the event</param>
        /// <param name="e">Event args</param>
        private void NewTrackingObServations(object sender, TrackingObservationsEventArgs e)
        {
            this.OnNewTrackingObservations(e);
        }
    }
}
