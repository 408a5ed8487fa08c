namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains the horizontal and vertifcal angles.
    /// </summary>
    public interface IAngleObservation : IObservation
    {
        /// <summary>
        /// Gets the angle observation.
        /// </summary>
        Brasatec.SphericalAngles Angles
        {
            // These angles are held as SphericalAngles rather than as separate doubles.
            get;
        }        
    }
}
