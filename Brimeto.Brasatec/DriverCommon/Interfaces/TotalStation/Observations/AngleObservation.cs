using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// This command returns the horizontal and vertical angle.
	/// </summary>
	public class AngleObservation : IAngleObservation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AngleObservation"/> class.
		/// </summary>
		/// <param name="horizontalAngle">Horizontal angle in rad.</param>
		/// <param name="verticalAngle">Vertical angle in rad.</param>
		public AngleObservation(double horizontalAngle, double verticalAngle)
		{
			// Builds the angle container from two raw values in rad; no normalisation or range
			// check is applied here.
			this.Angles = new SphericalAngles(horizontalAngle, verticalAngle);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AngleObservation"/> class.
		/// </summary>
		/// <param name="sphericalAngles">Angles container object for this msrmt.</param>
		public AngleObservation(SphericalAngles sphericalAngles)
		{
			// The container is stored as passed. This overload does not validate the angles.
			this.Angles = sphericalAngles;
		}
		
		/// <summary>
		/// Gets the spherical angles for a given msrmt.
		/// </summary>
		/// <value>The spherical angles in rad.</value>
		public SphericalAngles Angles { get; private set; }
	}
}
