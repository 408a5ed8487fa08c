using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of the Brimeto MultiTrack target.
    /// </summary>
    public interface IBrimetoMultiTrackTarget : IPrismAdvancedTarget
    {
        /// <summary>
        /// Gets or sets how the target ID is checked.
        /// </summary>
        BrimetoMultiTrackCheckIdMode CheckIdMode { get; set; }

        /// <summary>
        /// Gets the supported check ID modes.
        /// </summary>
        /// <returns>The supported check ID modes.</returns>
        IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes();
    }
}
