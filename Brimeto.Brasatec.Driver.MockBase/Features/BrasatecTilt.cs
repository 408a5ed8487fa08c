/*
 * Mock tilt feature fed by the shared simulator: the handler subscribed in the constructor
 * forwards each simulator event as a tilt change only while streaming is on, and raises a
 * state-change event whenever the reported tilt state differs from the last one seen. Starting and
 * stopping toggle that forwarding flag and move StreamingState through its in-progress values;
 * GetTilt reads the simulator directly.
 */
namespace Brimeto.Brasatec.Driver.MockBase.Features
{
    using System.Collections.Generic;

    using Brimeto.Brasatec.DriverCommon.Interfaces.Tilt;
    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.Interfaces.Tilt;

    public class BrasatecTilt : BrasatecTiltBase
    {
        private readonly MockSensorBase sensor;

        private bool isStreamingTiltValues;

        /// <summary>
        /// Last tilt state seen from the simulator; it starts at the enum's default, so the first
        /// event carrying any other state raises a state change.
        /// </summary>
        private TiltState tiltState;

        public BrasatecTilt(MockSensorBase sensor)
        {
            this.sensor = sensor;
            this.isStreamingTiltValues = false;
            // Subscribing here tracks tilt states from construction on, before streaming starts.
            this.sensor.Simulator.TiltChanged += this.SimulatorTiltChanged;
        }

        public override IEnumerable<TiltState> ListSupportedTiltStates()
        {
            yield return TiltState.None;
            yield return TiltState.Steady;

            yield break;
        }

        /// <summary>
        /// Gets the tilt.
        /// </summary>
        /// <returns>Returns the tilt axes values.</returns>
        public override LevelTilt GetTilt()
        {
            this.sensor.ThrowSensorErrors();

            return this.sensor.Simulator.GetTilt();
        }

        /// <summary>
        /// Starts the continuous update of tilt.
        /// </summary>
        public override void StartStreamingTiltValues()
        {
            this.sensor.ThrowSensorErrors();

            // In any state other than Stopped the call does nothing, so a second start while
            // streaming is a no-op.
            if (this.StreamingState == StreamingState.Stopped)
            {
                this.StreamingState = StreamingState.StartInProgress;

                this.isStreamingTiltValues = true;

                this.StreamingState = StreamingState.Streaming;
            }
        }

        /// <summary>
        /// Stops the continuous update of tilt.
        /// </summary>
        public override void StopStreamingTiltValues()
        {
            this.sensor.ThrowSensorErrors();

            try
            {
                if (this.StreamingState == StreamingState.Streaming)
                {
                    this.StreamingState = StreamingState.StopInProgress;

                    this.isStreamingTiltValues = false;
                }
            }
            finally
            {
                // Forces Stopped whatever the prior state; the forwarding flag is cleared only
                // when the state was Streaming.
                if (this.StreamingState != StreamingState.Stopped)
                {
                    this.StreamingState = StreamingState.Stopped;
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="TiltChanged"/> event of the <see cref="Simulator"/>. Raises the <see cref="BrasatecTilt.TiltChanged"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Brimeto.Brasatec.Interfaces.Tilt.TiltChangedEventArgs"/> instance containing the event data.</param>
        private void SimulatorTiltChanged(object sender, TiltChangedEventArgs e)
        {
            if (this.isStreamingTiltValues)
            {
                this.OnTiltChanged(e);
            }

            // Checked on every event regardless of streaming; after a None, states Steady, Steady,
            // None raise a state change on the first and third events.
            if (this.tiltState != e.Tilt.State)
            {
                this.OnTiltStateChanged(new TiltStateChangedEventArgs(e.Tilt.State));

                this.tiltState = e.Tilt.State;
            }
        }
    }
}
