namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// The interface contains the trunnion axis error of the total station.
    /// </summary>
    public interface ITrunnionAxisError
        : IInstrumentError
    {
        /// <summary>
        /// Gets the angle value of the trunnion axis error in radians.
        /// </summary>
        double Angle
        {
            // This is a single value in radians.
            get;
        }

    }
}
