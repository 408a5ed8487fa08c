using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// This class implements an Observation of the horizontal and vertical angle accuracy.
	/// </summary>
	public class AngleAccuracyObservation : IAngleAccuracyObservation
	{
		/// <summary>
		/// Construct an Angle accuracy class.
		/// </summary>
		/// <param name="haAccuracy">Horizontal angle accuracy.</param>
		/// <param name="vaAccuracy">Vertical angle accuracy.</param>
		public AngleAccuracyObservation(double haAccuracy, double vaAccuracy)
		{
			// The value is stored as given, with no range or sign check, in rad.
			this.HorizontalAngleAccuracy = haAccuracy;
			// The private setter makes the object immutable after construction.
			this.VerticalAngleAccuracy = vaAccuracy;
		}

		/// <summary>
		/// Gets the horizontal angle accuracy in rad.
		/// </summary>
		/// <value>The horizontal angle accuracy in rad.</value>
		public double HorizontalAngleAccuracy { get; private set; }
		
		/// <summary>
		/// Gets the vertical angle accuracy in rad.
		/// </summary>
		/// <value>The vertical angle accuracy in rad.</value>
		public double VerticalAngleAccuracy { get; private set; }
	}
}
