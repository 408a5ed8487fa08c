namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// This enum contains how the ID of a <see cref="IBrimetoMultiTrackTarget"/> is checked.
    /// </summary>
    public enum BrimetoMultiTrackCheckIdMode
    {
        /// <summary>
        /// The ID is checked actively.
        /// </summary>
        Active,

        /// <summary>
        /// The ID is checked semi-actively.
        /// </summary>
        SemiActive,
    }
}
