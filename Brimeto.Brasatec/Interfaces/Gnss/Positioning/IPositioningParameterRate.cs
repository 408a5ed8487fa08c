using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The position rate parameter of the positioning.
    /// </summary>
    public interface IPositioningParameterRate : IPositioningParameter
    {
        /// <summary>
        /// Gets or sets the rate.
        /// </summary>
        PositionRate Rate { get; set; }

        /// <summary>
        /// Yields lazily, so the caller sees the array as it is when enumeration runs, not when the
        /// method is called.
        /// </summary>
        IEnumerable<PositionRate> ListSupportedPositionRates();
    }
}
