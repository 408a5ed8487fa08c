using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// MeasurementParameter for measuring Directional Precision with Standard deviation.
	/// </summary>
	public class MeasurementParameterDirectionalPrecision : IMeasurementParameterDirectionalPrecision
	{
		/// <summary>
		/// Constructor for setting the Directional Precision parameter type.
		/// </summary>
		/// <param name="standardDeviation">StandardDeviation in radial, not null:
		/// Standard deviation in radial determines the precision of the result (e.g. 0.0001 = 1cc).
		/// </param>
		/// <param name="standardDeviationMinLimit">Standard deviation minimum limit.</param>
		/// <param name="standardDeviationMaxLimit">Standard deviation maximum limit.</param>
		public MeasurementParameterDirectionalPrecision(double standardDeviation, double standardDeviationMinLimit, double standardDeviationMaxLimit)
		{
			// save min and max limit.
			this.StandardDeviationMinLimit = standardDeviationMinLimit;
			// The limits must be set before StandardDeviation, because its setter checks against
			// them. If that order were reversed, both limits would still be 0 and any nonzero
			// value would throw.
			this.StandardDeviationMaxLimit = standardDeviationMaxLimit;
			// Value must be inside limit range.
			this.StandardDeviation = standardDeviation;
		}

		/// <summary>
		/// Gets the measurment parameter type.
		/// </summary>
		/// <value>The measurement parameter type is an enum type attribute of the given measurement parameter type object.</value>
		public MeasurementParameterType Type
		{
			get
			{
				// Always reports DirectionalPrecision whatever values the object holds.
				return MeasurementParameterType.DirectionalPrecision;
			}
		}

		/// <summary>
		/// Assigned only through the setter, so once constructed it always lies within the limits
		/// that were current when it was set.
		/// </summary>
		private double _StandardDeviation;

		/// <summary>
		/// Standard deviation, value must lie between min and max limit.
		/// </summary>
		/// <value>The standard deviation.</value>
		/// <exception cref="ArgumentOutOfRangeException">Thrown when the standard deviation maximum (m) is exceeded.  
		/// Thrown when the standard deviation minimum (m) is exceeded.</exception>
		public double StandardDeviation
		{
			get { return _StandardDeviation;}
			set
			{
				// The maximum is inclusive: a value equal to the limit passes.
				if (value > this.StandardDeviationMaxLimit)
				{
					// The first argument is reported as the parameter name. The message says m
					// even though the constructor documents the value in rad.
					throw new ArgumentOutOfRangeException("MeasurementParameterDirectionalPrecision",
					                                      string.Format("Standard deviation ({0} m) must not be bigger than standard deviation maximum ({1} m).", value, StandardDeviationMaxLimit));
				}
				// The minimum is inclusive. NaN fails both comparisons and is therefore accepted.
				if (value < this.StandardDeviationMinLimit)
				{
					throw new ArgumentOutOfRangeException("MeasurementParameterDirectionalPrecision",
					                                      string.Format("Standard deviation ({0} m) must not be smaller than standard deviation minimum ({1} m).", value, StandardDeviationMinLimit));
				}
				// Stored only after both checks pass, so a rejected value leaves the previous one
				// in place.
				_StandardDeviation = value;
			}
		}
		
		/// <summary>
		/// Gets the minimum allowable standard deviation value.
		/// </summary>
		/// <value>The standard deviation minimum limit.</value>
		public double StandardDeviationMinLimit {get;private set;}

		/// <summary>
		/// Gets the maximum allowable standard deviation. 
		/// </summary>
		/// <value>The standard deviation maximum limit.</value>
		public double StandardDeviationMaxLimit { get; private set; }
	}
}
