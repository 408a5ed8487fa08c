using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of the Brimeto 360 target.
    /// </summary>
    public interface IBrimeto360Target : IPrismAdvancedTarget
    {
        /// <summary>
        /// Gets or sets when the target ID is checked.
        /// </summary>
        Brimeto360CheckIdMode CheckIdMode { get; set; }

        /// <summary>
        /// Gets the supported check ID modes.
        /// </summary>
        /// <returns>The supported check ID modes.</returns>
        IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes();
    }
}
