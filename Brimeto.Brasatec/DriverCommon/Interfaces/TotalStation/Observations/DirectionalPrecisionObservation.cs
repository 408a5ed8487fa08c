using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// This class implements an Observation of directional precision.
	/// </summary>
	public class DirectionalPrecisionObservation : IDirectionalPrecisionObservation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DirectionalPrecisionObservation"/> class.
		/// </summary>
		/// <param name="directionalPrecision">Directional precision in rad.</param>
		public DirectionalPrecisionObservation(double directionalPrecision)
		{
			// Stored unchecked, in rad; the object does not change after construction.
			this.DirectionalPrecision = directionalPrecision;
		}
		
		/// <summary>
		/// Gets the directional precision.
		/// </summary>
		/// <value>The directional precision in rad.</value>
		public double DirectionalPrecision { get; private set; }
	}
}
