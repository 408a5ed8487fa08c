using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// This class implements an Observation of DistanceAccuracy.
	/// </summary>
	public class DistanceAccuracyObservation : IDistanceAccuracyObservation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DistanceAccuracyObservation"/> class.
		/// </summary>
		/// <param name="slopeDistanceAccuracy">Slope distance accuracy in m.</param>
		public DistanceAccuracyObservation(double slopeDistanceAccuracy)
		{
			// Stored unchecked, in m; the object is read-only after construction.
			this.SlopeDistanceAccuracy = slopeDistanceAccuracy;
		}
		
		/// <summary>
		/// Gets the slope distance accuracy.
		/// </summary>
		/// <value>The slope distance accuracy in m.</value>
		public double SlopeDistanceAccuracy { get; private set; }
	}
}
