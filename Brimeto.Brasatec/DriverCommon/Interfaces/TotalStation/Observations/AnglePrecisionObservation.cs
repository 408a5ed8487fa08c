using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// This class implements an Observation of the horizontal and vertical angle precision.
	/// </summary>
	public class AnglePrecisionObservation : IAnglePrecisionObservation
	{
		/// <summary>
		/// Construct an Angle Precision class.
		/// </summary>
		/// <param name="haPrecision">Horizontal angle precision.</param>
		/// <param name="vaPrecision">Vertical angle precision.</param>
		public AnglePrecisionObservation(double haPrecision, double vaPrecision)
		{
			// The value is stored as given, in rad, with no check for negative or non-finite
			// values.
			this.HorizontalAnglePrecision = haPrecision;
			// The private setter makes the object read-only after construction.
			this.VerticalAnglePrecision = vaPrecision;
		}

		/// <summary>
		/// Gets the horizontal angle precision in rad.
		/// </summary>
		/// <value>The horizontal angle precision in rad.</value>
		public double HorizontalAnglePrecision { get; private set; }
		
		/// <summary>
		/// Gets the vertical angle precision in rad.
		/// </summary>
		/// <value>The vertical angle precision in rad.</value>
		public double VerticalAnglePrecision { get; private set; }
	}
}
