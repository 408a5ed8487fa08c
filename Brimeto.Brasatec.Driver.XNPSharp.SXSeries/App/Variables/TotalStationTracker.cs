namespace App.Variables
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

    /// <summary>
    /// Provides methods for starting, stopping and monitoring tracking mode for a
    /// given instrument
    /// </summary>
    internal class TotalStationTracker : BrasatecTrackingBase
    {
        #region Fields 

        /// <summary>
        /// Parent instrument object.
        /// </summary>
        private readonly XnpCameraSensor instrument;
        #endregion

        #region Constructors 
        public TotalStationTracker(XnpCameraSensor instrument)
        {
            this.instrument = instrument;
        }
        #endregion

        #region Public Methods 
        /// <summary>
        /// Normal is listed first and serves as the default mode for the overloads that take no mode.
        /// </summary>
        public override IEnumerable<TrackingMode> ListSupportedTrackingModes()
        {
            yield return TrackingMode.Normal;
            yield return TrackingMode.TenHz;
            yield return TrackingMode.TwentyHz;
            yield break;
        }

        /// <summary>
        /// Determines if the specified target is supported by the receiver
        /// </summary>
        /// <param name="target">The target to check.</param>
        /// <returns>True if the default tracking mode is supported and a target is given.</returns>
        public override bool IsTargetSupported(ITarget target)
        {
            // Checks against Normal, which is also the mode StartTracking uses when no mode is
            // given.
            return IsTargetSupported(target, TrackingMode.Normal);
        }

        /// <summary>
        /// Determines if the specified target is supported by the specified Tracking mode.
        /// </summary>
        /// <param name="target">The target to check.</param>
        /// <param name="speed">Tracking mode to use.</param>
        /// <returns>True if the tracking mode is supported and a target is given.</returns>
        public override bool IsTargetSupported(ITarget target, TrackingMode speed)
        {
            // An unsupported mode throws instead of returning false, so StartTracking never
            // reaches its TargetNotSupportedException branch for this reason.
            bool mode = IsSupported(speed);
            if (!mode)
            {
                throw new ArgumentException("Given Tracking mode is not supported.", "speed");
            }
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Any non-null target counts as supported; the target type is not checked.
            return true;
        }

        /// <summary>
        /// Starts tracking with the default tracking mode.
        /// </summary>
        /// <exception cref="NoTargetConfiguredException">Thrown when no target is
        /// configured.</exception>.
        /// <exception cref="TargetNotSupportedException">Thrown when target type configured is not <para />
        /// supported for the operation required.</exception>
        public override void StartTracking()
        {
            this.StartTracking(TrackingMode.Normal);
        }

        /// <summary>
        /// Starts tracking with the given tracking mode.
        /// </summary>
        /// <param name="speed">Tracking mode to use.</param>
        /// <exception cref="NoTargetConfiguredException">Thrown when no <b>Target</b> is configured.</exception>
        /// <exception cref="TargetNotSupportedException">Thrown when target <b>Target</b> configured is not <para />
        /// supported for the operation required.</exception>
        public override void StartTracking(TrackingMode speed)
        {
            Brimeto.Brasatec.Interfaces.TotalStation.Targets.ITarget target;
            // The target is read from the instrument's target interface on each call, so a change
            // in configuration takes effect at the next start.
            target = ((Brimeto.Brasatec.DriverCommon.SensorBase)instrument).GetInterface<Brimeto.Brasatec.Interfaces.TotalStation.Targets.IBrasatecTargets>(Brimeto.Brasatec.Interfaces.TotalStation.InterfaceTypeTotalStation.Target).GetTarget();
            if (target == null)
            {
                throw new NoTargetConfiguredException();
            }
            if (!IsTargetSupported(target, speed))
            {
                throw new TargetNotSupportedException();
            }
            // Issued before the command block opens, so the device leaves any running tracking
            // mode before the new mode is set.
            this.instrument.Instrument.StopTracking();
            this.instrument.CommandBegin("StartTracking");
            try
            {
                // Starting is visible to observers only while the device call is in progress; a
                // failure leaves the state at NotTracking rather than Starting.
                this.TrackingState = TrackingState.Starting;
                this.instrument.Instrument.StartTracking(this.ToDeviceTrackingMode(speed));
                this.TrackingState = TrackingState.Tracking;
            }
            catch
            {
                this.TrackingState = TrackingState.NotTracking;
                throw;
            }
            finally
            {
                // Ends the command on both success and failure, so every CommandBegin gets a
                // matching CommandEnd.
                this.instrument.CommandEnd();
            }
        }

        private TrackingMode3 ToDeviceTrackingMode(TrackingMode mode)
        {
            switch (mode)
            {
                case TrackingMode.TenHz:
                    return TrackingMode3.c;
                case TrackingMode.TwentyHz:
                    return TrackingMode3.d;
                // Normal and any mode not listed fall through to the device's default mode.
                // IsTargetSupported has already rejected modes that are not supported.
                default:
                    return TrackingMode3.b;
            }
        }

        /// <summary>
        /// Stops the tracking.
        /// </summary>
        public override void StopTracking()
        {
            this.instrument.CheckConnected();
            try
            {
                this.TrackingState = TrackingState.Stopping;
                this.instrument.Instrument.StopTracking();
                this.TrackingState = TrackingState.NotTracking;
            }
            catch
            {
                // If the device fails to stop, the state returns to Tracking and the exception is
                // passed on to the caller.
                this.TrackingState = TrackingState.Tracking;
                throw;
            }
            // Runs only after the state has already reached NotTracking; if the stop call throws, this
            // line is skipped and the state goes back to Tracking.
            this.instrument.Instrument.DisableTurnMode();
        }

        /// <summary>
        /// Updates the tracking state from a device status report.
        /// </summary>
        /// <param name="status">Device status report.</param>
        internal void ApplyTrackingStatus(FeatureFlags status)
        {
            // Status reports change only the settled states: NotTracking becomes Tracking when FlagA
            // is set, and Tracking becomes NotTracking when it is clear. Starting and Stopping are
            // left alone, so a report that arrives during a start or stop does not overwrite the
            // transition in progress.
            if (status.FlagA)
            {
                if (this.TrackingState == TrackingState.NotTracking)
                {
                    this.TrackingState = TrackingState.Tracking;
                }
            }
            if (!status.FlagA)
            {
                if (this.TrackingState == TrackingState.Tracking)
                {
                    this.TrackingState = TrackingState.NotTracking;
                }
            }
        }

        /// <summary>
        /// Fire a tracking observation event
        /// </summary>
        internal void PublishObservations(IObservationContainer observations, bool invalid)
        {
            TrackingObservationsEventArgs e;
            TrackingState state = this.TrackingState;
            // Observations that arrive outside the Tracking state are dropped without raising an
            // event, including those during Starting or Stopping.
            if (state != TrackingState.Tracking)
            {
                return;
            }
            // Invalid observations are still published, with the exception attached to the event
            // arguments instead of being thrown, so listeners get both the data and the failure.
            if (invalid)
            {
                InvalidTrackingObservationsException ex = new InvalidTrackingObservationsException(observations, invalid, false, false);
                e = new TrackingObservationsEventArgs(observations, ex);
            }
            else
            {
                e = new TrackingObservationsEventArgs(observations, null);
            }
            this.OnNewTrackingObservations(e);
        }
        #endregion
    }
}
