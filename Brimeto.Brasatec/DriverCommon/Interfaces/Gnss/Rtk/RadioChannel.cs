using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A radio channel in use.
    /// </summary>
    public class RadioChannel : IRadioChannel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioChannel"/> class.
        /// </summary>
        /// <param name="channel">The channel number.</param>
        /// <param name="frequency">The frequency in MHz.</param>
        /// <param name="narrowSpacing">Whether the channel uses narrow spacing.</param>
        public RadioChannel(int channel, double frequency, bool narrowSpacing)
        {
            this.Channel = channel;
            this.Frequency = frequency;
            this.NarrowSpacing = narrowSpacing;
        }

        /// <summary>
        /// Gets the channel number.
        /// </summary>
        public int Channel { get; private set; }

        /// <summary>
        /// Gets the frequency in MHz.
        /// </summary>
        public double Frequency { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the channel uses narrow spacing.
        /// </summary>
        public bool NarrowSpacing { get; private set; }
    }
}
