namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The epoch the coordinates of a reference frame refer to.
    /// </summary>
    public enum ReferenceFrameEpoch
    {
        /// <summary>
        /// The reference epoch of the frame.
        /// </summary>
        Specific,

        /// <summary>
        /// The epoch of each observation.
        /// </summary>
        Observation
    }
}
