namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A reference frame and the epoch its coordinates refer to.
    /// </summary>
    public interface IReferenceFrameDefinition
    {
        /// <summary>
        /// Gets or sets the reference frame.
        /// </summary>
        ReferenceFrame ReferenceFrame { get; set; }

        /// <summary>
        /// Gets the kind of epoch the coordinates refer to.
        /// </summary>
        ReferenceFrameEpoch ReferenceFrameEpoch { get; }
    }
}
