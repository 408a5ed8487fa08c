/*
 * Simulates total station measurements for the angle-only and angle-plus-distance types, and
 * supports no measurement parameters. Measure validates the settings in steps separated by short
 * simulated waits and checks the cancel flag after each wait, then asks the simulator for the
 * observations. CancelMeasure, called while a Measure is running, moves the state to Cancelling
 * and sets the flag. The next check in Measure turns that flag into an OperationCanceledException.
 * The finally block in Measure returns the state to NotMeasuring however the call ends.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Adapters
{
    using Brimeto.Brasatec.Driver.MockBase;
    using Brimeto.Brasatec.Driver.MockTotalStation;
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;

    using Brimeto.Brasatec.Interfaces.TotalStation;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

    using OperationCanceledException = Brimeto.Brasatec.OperationCanceledException;

    internal class MeasurementAdapter : BrasatecMeasurementBase
    {
        private readonly MockSensor sensor;
        /// <summary>
        /// Set only by CancelMeasure while Measuring, and reset at the start of each Measure.
        /// </summary>
        private bool cancel;

        public MeasurementAdapter(MockSensor sensor)
            : base()
        {
            this.sensor = sensor;
        }

        public override IEnumerable<MeasurementType> ListSupportedMeasurementTypes()
        {
            yield return MeasurementType.Angles;
            yield return MeasurementType.AnglesAndDistance;
        }

        /// <summary>
        /// This is an iterator, so the ArgumentException for other types is thrown only when the
        /// result is enumerated, not when the method is called.
        /// </summary>
        public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType)
        {
            if (measurementType != MeasurementType.Angles && measurementType != MeasurementType.AnglesAndDistance)
            {
                throw new ArgumentException("Unsupported measurement type.", "measurementType");
            }

            // Angles and AnglesAndDistance accept no parameters, so any parameter in the settings fails the
            // later check.
            yield break;
        }

        /// <summary>
        /// Always throws. This matches the empty parameter list above: no parameter type can be
        /// created for either measurement type.
        /// </summary>
        public override IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType)
        {
            throw new ArgumentException("Unsupported measurement parameter type.", "measurementParameterType");
        }

        public override IObservationContainer Measure(MeasurementSettings measurementSettings)
        {
            // Checked before the sensor errors and outside the try, so a null argument leaves
            // MeasurementState untouched.
            if (measurementSettings == null)
            {
                throw new ArgumentNullException("Measurement settings");
            }

            this.sensor.ThrowSensorErrors();

            try
            {
                this.MeasurementState = MeasurementState.Measuring;

                // Cleared after the state becomes Measuring, so a cancel from an earlier run cannot
                // abort this one.
                this.cancel = false;

                // Thrown inside the try, so the finally still resets the state. Because this check
                // runs first, ListSupportedMeasurementParameterTypes is later enumerated only for
                // a supported type and never throws here.
                if (!this.IsSupported(measurementSettings.MeasurementType))
                {
                    throw new ArgumentException("Unknown measurement type found.", "Measurement settings");
                }

                // Each WaitTimeOut(100) is a window in which CancelMeasure can set the flag. The
                // flag is read right after each of the four waits.
                MockSimulatorBase.WaitTimeOut(100);

                if (this.cancel)
                {
                    throw new OperationCanceledException("Measurement Canceled");
                }

                var supportedMeasurementParameterTypes = this.ListSupportedMeasurementParameterTypes(measurementSettings.MeasurementType);

                // Since the supported list is always empty, any parameter at all makes this true,
                // and an empty parameter list gives false. The result is thrown only after the
                // next cancel check, so a pending cancel takes precedence over this error.
                var containsUnsupportedMeasurementParameterTypes =
                    measurementSettings.MeasurementParameters.Any(y => !supportedMeasurementParameterTypes.Contains(y.Type));

                MockSimulatorBase.WaitTimeOut(100);

                if (this.cancel)
                {
                    throw new OperationCanceledException("Measurement Canceled");
                }

                if (containsUnsupportedMeasurementParameterTypes)
                {
                    throw new ArgumentException("Measurement settings contain parameters which are not in the list of supported types.", "measurementSettings");
                }

                MockSimulatorBase.WaitTimeOut(100);

                if (this.cancel)
                {
                    throw new OperationCanceledException("Measurement Canceled");
                }

                // Fetched for every measurement type, though only AnglesAndDistance reads it.
                var brasatecTargets = this.sensor.GetInterface<IBrasatecTargets>(InterfaceTypeTotalStation.Target);

                // Only distance measurements need a configured target; angles alone proceed without one.
                if (measurementSettings.MeasurementType == MeasurementType.AnglesAndDistance)
                {
                    if (brasatecTargets.GetTarget() == null)
                    {
                        throw new NoTargetConfiguredException("The desired measurement type requires a target.");
                    }
                }

                MockSimulatorBase.WaitTimeOut(100);

                if (this.cancel)
                {
                    throw new OperationCanceledException("Measurement Canceled");
                }

                var observationContainer = this.sensor.Simulator.Measure(measurementSettings);

                // Checked once more after the simulator returns, so a cancel that arrives during
                // the simulator's measurement discards its result.
                if (this.cancel)
                {
                    throw new OperationCanceledException("Measurement Canceled");
                }

                return observationContainer;
            }
            finally
            {
                // Runs on success, cancel and error alike, so the state never stays Measuring or
                // Cancelling after Measure returns.
                this.MeasurementState = MeasurementState.NotMeasuring;
            }
        }

        /// <summary>
        /// Does nothing unless the state is Measuring. A second call while Cancelling, or a call
        /// when idle, leaves the state and flag unchanged. The sensor error check runs first,
        /// whatever the state.
        /// </summary>
        public override void CancelMeasure()
        {
            this.sensor.ThrowSensorErrors(true);

            if (this.MeasurementState == MeasurementState.Measuring)
            {
                this.MeasurementState = MeasurementState.Cancelling;

                this.cancel = true;
            }
        }
    }
}
