/*
 * Holds a distance-precision setting as a standard deviation in metres, kept between a minimum and
 * maximum limit fixed at construction. Type always reports DistancePrecision.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    public class MeasurementParameterDistancePrecision : IMeasurementParameterDistancePrecision
    {
        public MeasurementParameterDistancePrecision(double standardDeviation, double standardDeviationMinLimit, double standardDeviationMaxLimit)
        {
            StandardDeviationMinLimit = standardDeviationMinLimit;
            StandardDeviationMaxLimit = standardDeviationMaxLimit;
            // The initial value goes straight into the backing field, so the limits are applied
            // only to later assignments through the setter.
            _StandardDeviation = standardDeviation;

        }

        public MeasurementParameterType Type
        {
            get { return MeasurementParameterType.DistancePrecision; }
        }

        public virtual double StandardDeviation
        {
            get
            {
                return _StandardDeviation;
            }
            set
            {
                // Both limits are inclusive because the comparisons are strict. For example, with
                // min 0.001 and max 0.1, a value of 0.1 is stored and 0.2 throws.
                if (value > StandardDeviationMaxLimit)
                    throw new ArgumentOutOfRangeException("MeasurementParameterDistancePrecision", string.Format(
                        "Standard deviation ({0} m) must not be bigger than standard deviation maximum ({1} m).", value,
                        StandardDeviationMaxLimit));
                if (value < StandardDeviationMinLimit)
                    throw new ArgumentOutOfRangeException("MeasurementParameterDistancePrecision", string.Format(
                        "Standard deviation ({0} m) must not be smaller than standard deviation minimum ({1} m).", value,
                        StandardDeviationMinLimit));

                _StandardDeviation = value;
            }
        }

        private double _StandardDeviation;

        /// <summary>
        /// The limits have private setters and are assigned only in the constructor.
        /// </summary>
        public double StandardDeviationMinLimit { get; private set; }

        public double StandardDeviationMaxLimit { get; private set; }
    }
}
