/*
 * Holds the selected channel together with the set of channels the device supports. Both are
 * supplied by the creator. Neither the constructor nor the Channel setter checks the selection
 * against that set, so callers use IsSupported before assigning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.WifiConfiguration
{
    public class WifiParameterChannel : IWifiParameterChannel
    {
        /// <summary>
        /// Keeps the caller's sequence reference as is. A lazy sequence is therefore re-enumerated
        /// by every ListSupportedChannels and IsSupported call.
        /// </summary>
        private readonly IEnumerable<Channel> _channels;
        private Channel _channel;

        public WifiParameterChannel(IEnumerable<Channel> supportedChannels, Channel channel)
        {
            this._channels = supportedChannels;
            Channel = channel;
        }

        public WifiParameterType Type
        {
            get { return WifiParameterType.Channel; }
        }

        public IEnumerable<Channel> ListSupportedChannels()
        {
            return _channels;
        }

        public bool IsSupported(Channel channel)
        {
            // A null supported-channel sequence makes Contains throw ArgumentNullException here.
            return _channels.Contains(channel);
        }

        public Channel Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
    }
}
