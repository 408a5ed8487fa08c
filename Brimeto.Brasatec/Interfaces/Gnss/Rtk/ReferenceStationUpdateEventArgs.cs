using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of new reference station information.
    /// </summary>
    public class ReferenceStationUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceStationUpdateEventArgs"/> class.
        /// </summary>
        /// <param name="referenceStation">The reference station.</param>
        public ReferenceStationUpdateEventArgs(ReferenceStation referenceStation)
        {
            this.ReferenceStation = referenceStation;
        }

        /// <summary>
        /// Gets the reference station.
        /// </summary>
        public ReferenceStation ReferenceStation { get; private set; }
    }
}
