using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// This class implements an Observation of Distance.
	/// </summary>
	public class DistanceObservation : IDistanceObservation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DistanceObservation"/> class.
		/// </summary>
		/// <param name="slopeDistance">Slope distance in m.</param>
		public DistanceObservation(double slopeDistance)
		{
			// Stored as given, in m, with no sign check.
			this.SlopeDistance = slopeDistance;
		}
		
		/// <summary>
		/// Gets the slope distance.
		/// </summary>
		/// <value>The slope distance in m.</value>
		public double SlopeDistance { get; private set; }
	}
}
