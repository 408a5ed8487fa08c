using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A reference frame and the epoch its coordinates refer to, used as source or target of a
    /// datum transformation.
    /// </summary>
    public class ReferenceFrameDefinition : IReferenceFrameDefinition
    {
        /// <summary>
        /// Gets or sets the reference frame.
        /// </summary>
        public ReferenceFrame ReferenceFrame { get; set; }

        /// <summary>
        /// Gets or sets the kind of epoch the coordinates refer to.
        /// </summary>
        public ReferenceFrameEpoch ReferenceFrameEpoch { get; set; }
    }
}
