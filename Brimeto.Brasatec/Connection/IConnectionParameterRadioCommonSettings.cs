namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter of a radio link.
    /// </summary>
    public interface IConnectionParameterRadioCommonSettings : IConnectionParameter
    {
        /// <summary>
        /// Gets the display name of the parameter.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets or sets the radio channel.
        /// </summary>
        int Channel { get; set; }

        /// <summary>
        /// Gets or sets the lowest radio channel.
        /// </summary>
        int ChannelMinimum { get; set; }

        /// <summary>
        /// Gets or sets the highest radio channel.
        /// </summary>
        int ChannelMaximum { get; set; }

        /// <summary>
        /// Gets or sets the radio network ID.
        /// </summary>
        int NetworkId { get; set; }

        /// <summary>
        /// Gets or sets the lowest radio network ID.
        /// </summary>
        int NetworkIdMinimum { get; set; }

        /// <summary>
        /// Gets or sets the highest radio network ID.
        /// </summary>
        int NetworkIdMaximum { get; set; }
    }
}
