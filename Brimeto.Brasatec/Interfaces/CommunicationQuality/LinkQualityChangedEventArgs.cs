using System;

namespace Brimeto.Brasatec.Interfaces.CommunicationQuality
{
    /// <summary>
    /// Event data of a change of the link quality.
    /// </summary>
    public class LinkQualityChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LinkQualityChangedEventArgs"/> class.
        /// </summary>
        /// <param name="quality">The new link quality.</param>
        public LinkQualityChangedEventArgs(int quality)
        {
            Quality = quality;
        }

        /// <summary>
        /// Gets the link quality.
        /// </summary>
        public int Quality { get; private set; }
    }
}
