namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// The interface gives the total station's collimation error.
    /// </summary>
    public interface ICollimationError
        : IInstrumentError
    {
        /// <summary>
        /// Gets the horizontal angle value of the collimation error in radians.
        /// </summary>
        double HorizontalAngle
        {
            // The value is in radians. It is the horizontal component of the error.
            get;
        }

        /// <summary>
        /// Gets the vertical angle value of the collimation error in radians.
        /// </summary>
        double VerticalAngle
        {
            // The value is in radians. It is the vertical component of the error.
            get;
        }

    }
}
