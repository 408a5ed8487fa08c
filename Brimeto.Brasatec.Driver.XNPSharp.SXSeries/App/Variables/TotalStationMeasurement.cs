/*
 * Runs total station measurements through the instrument and reports which measurement and
 * parameter types it accepts. Measure validates the settings against those lists and requires a
 * configured target when a distance is wanted. It reduces the precision parameters to two standard
 * deviations and makes one instrument call between CommandBegin and CommandEnd. CancelMeasure and
 * Measure share MeasurementState: a cancel marks it Cancelling and disables turn mode, and Measure
 * checks that flag once its instrument call returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace App.Variables
{
    internal class TotalStationMeasurement : BrasatecMeasurementBase
    {
        private readonly XnpCameraSensor sensor;

        internal TotalStationMeasurement(XnpCameraSensor sensor)
        {
            this.sensor = sensor;
        }

        public override IEnumerable<MeasurementType> ListSupportedMeasurementTypes()
        {
            yield return MeasurementType.Angles;
            yield return MeasurementType.AnglesAndDistance;
        }

        /// <summary>
        /// Being an iterator, this method throws for an unknown type only when the result is
        /// enumerated, not when it is called; Measure checks the type itself first.
        /// </summary>
        public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType)
        {
            switch (measurementType)
            {
                case MeasurementType.Angles:
                    yield return MeasurementParameterType.DirectionalPrecision;
                    yield break;
                case MeasurementType.AnglesAndDistance:
                    yield return MeasurementParameterType.DistancePrecision;
                    yield return MeasurementParameterType.DirectionalPrecision;
                    yield break;
                default:
                    throw new ArgumentException("Unsupported measurement type.", "measurementType");
            }
        }

        /// <summary>
        /// Each call builds a new parameter seeded with the instrument's last used precision for
        /// that type.
        /// </summary>
        public override IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType)
        {
            switch (measurementParameterType)
            {
                case MeasurementParameterType.DistancePrecision:
                    // The two numbers are passed to the parameter as given, alongside the
                    // instrument's current setting from GetLastDistancePrecision().
                    return new MeasurementParameterDistancePrecision(this.sensor.Instrument.GetLastDistancePrecision(), 0.0001, 0.1);
                case MeasurementParameterType.DirectionalPrecision:
                    return new MeasurementParameterDirectionalPrecision(this.sensor.Instrument.GetLastDirectionalPrecision(), 0d, 0.1);
                default:
                    throw new ArgumentException("Unsupported measurement parameter type.", "measurementParameterType");
            }
        }

        public override void CancelMeasure()
        {
            this.sensor.CheckConnected();
            // Unlike Measure, this does not call CommandBegin or CommandEnd; the state set here is
            // what Measure checks after its instrument call returns.
            this.MeasurementState = MeasurementState.Cancelling;
            this.sensor.Instrument.DisableTurnMode();
        }

        public override IObservationContainer Measure(MeasurementSettings measurementSettings)
        {
            if (measurementSettings == null)
            {
                throw new ArgumentNullException("measurementSettings");
            }

            if (measurementSettings.MeasurementType != MeasurementType.Angles
                && measurementSettings.MeasurementType != MeasurementType.AnglesAndDistance)
            {
                throw new ArgumentException("Invalid measurement type.", "measurementSettings");
            }

            // The iterator is enumerated again by Contains for each parameter checked; a type
            // outside the list, such as DistancePrecision in an Angles measurement, is rejected.
            var supportedParameterTypes = this.ListSupportedMeasurementParameterTypes(measurementSettings.MeasurementType);
            if (measurementSettings.MeasurementParameters.Any(p => !supportedParameterTypes.Contains(p.Type)))
            {
                throw new ArgumentException("Measurement settings contain parameters which are not in the list of supported types.", "measurementSettings");
            }

            // GetTarget is called for both types, but a missing target fails only a measurement
            // that includes distance; an angle-only measurement proceeds without one.
            if (this.sensor.GetInterface<IBrasatecTargets>(InterfaceTypeTotalStation.Target).GetTarget() == null && measurementSettings.MeasurementType == MeasurementType.AnglesAndDistance)
            {
                throw new NoTargetConfiguredException();
            }

            // If several parameters of one kind are given, only the first is used.
            IMeasurementParameterDistancePrecision measurementParameterDistancePrecision = measurementSettings.MeasurementParameters.OfType<IMeasurementParameterDistancePrecision>().FirstOrDefault();
            IMeasurementParameterDirectionalPrecision measurementParameterDirectionalPrecision = measurementSettings.MeasurementParameters.OfType<IMeasurementParameterDirectionalPrecision>().FirstOrDefault();
            // A missing parameter is sent as 0, so settings with only a directional parameter of
            // 0.001 pass 0 and 0.001 to the instrument.
            double dblRequestedDistanceMeasurementStdDev = (measurementParameterDistancePrecision == null) ? 0 : measurementParameterDistancePrecision.StandardDeviation;
            double dblRequestedDirectionalMeasurementStdDev = (measurementParameterDirectionalPrecision == null) ? 0 : measurementParameterDirectionalPrecision.StandardDeviation;
            this.sensor.CommandBegin("Measure");
            try
            {
                // State is set inside the try so that the finally block always resets it, even if
                // the instrument call throws.
                this.MeasurementState = MeasurementState.Measuring;
                // The first argument is true for an Angles measurement and false for
                // AnglesAndDistance.
                var measurement = this.sensor.Instrument.Measure(measurementSettings.MeasurementType == MeasurementType.Angles, dblRequestedDistanceMeasurementStdDev, dblRequestedDirectionalMeasurementStdDev);
                // A cancel that arrives while Measure() runs discards whatever Measure() returned.
                if (this.MeasurementState == MeasurementState.Cancelling)
                {
                    throw new Brimeto.Brasatec.OperationCanceledException("Measurement has been canceled");
                }

                return measurement;
            }
            finally
            {
                // The state is reset to NotMeasuring in every case, so a cancel left over from this
                // run cannot affect the next one.
                this.sensor.CommandEnd();
                this.MeasurementState = MeasurementState.NotMeasuring;
            }
        }
    }
}
