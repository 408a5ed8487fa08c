using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// This class implements an Observation of Distance Precision.
	/// </summary>
	public class DistancePrecisionObservation : IDistancePrecisionObservation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DistancePrecisionObservation"/> class.
		/// </summary>
		/// <param name="slopeDistancePrecision">Slope distance precision in m.</param>
		public DistancePrecisionObservation(double slopeDistancePrecision)
		{
			// Stored unchecked, in m; the object is read-only after construction.
			this.SlopeDistancePrecision = slopeDistancePrecision;
		}
		
		/// <summary>
		/// Gets the slope distance precision.
		/// </summary>
		/// <value>The slope distance precision in m.</value>
		public double SlopeDistancePrecision { get; private set; }
	}
}
