namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A radio channel in use.
    /// </summary>
    public interface IRadioChannel
    {
        /// <summary>
        /// Gets the channel number.
        /// </summary>
        int Channel { get; }

        /// <summary>
        /// Gets the frequency in MHz.
        /// </summary>
        double Frequency { get; }

        /// <summary>
        /// Gets a value indicating whether the channel uses narrow spacing.
        /// </summary>
        bool NarrowSpacing { get; }
    }
}
