using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The settings used to start the positioning.
    /// </summary>
    public class PositioningSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PositioningSettings"/> class.
        /// </summary>
        /// <param name="parameters">The positioning parameters.</param>
        public PositioningSettings(IEnumerable<IPositioningParameter> parameters)
        {
            this.Parameters = parameters;
        }

        /// <summary>
        /// Gets the positioning parameters.
        /// </summary>
        public IEnumerable<IPositioningParameter> Parameters { get; private set; }
    }
}
