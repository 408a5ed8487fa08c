using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The Wi-Fi channel.
    /// </summary>
    public interface IWifiParameterChannel : IWifiParameter
    {
        /// <summary>
        /// Gets or sets the channel.
        /// </summary>
        Channel Channel { get; set; }

        /// <summary>
        /// Lists the channels the sensor supports.
        /// </summary>
        /// <returns>The supported channels.</returns>
        IEnumerable<Channel> ListSupportedChannels();

        /// <summary>
        /// Determines whether the channel is supported.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(Channel channel);
    }
}
