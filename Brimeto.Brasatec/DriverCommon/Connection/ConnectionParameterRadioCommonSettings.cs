/*
 * Holds radio settings: a channel and a network id, each stored with a minimum and a maximum. No
 * setter compares the current value with its bounds, so a caller that needs Channel within
 * ChannelMinimum..ChannelMaximum must check this itself. All fields start at zero, so a fresh
 * instance has the range 0..0 for both values.
 */
namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using Brimeto.Brasatec.Connection;

    /// <summary>
    ///     A connection parameter class for communication over radio.
    /// </summary>
    public class ConnectionParameterRadioCommonSettings : IConnectionParameterRadioCommonSettings
    {
        private int channel;
        private int channelMaximum;
        private int channelMinimum;
        private int networkId;
        private int networkIdMinimum;
        private int networkIdMaximum;

        /// <inheritdoc/>
        public string Name
        {
            get
            {
                // Fixed display name, the same for every instance.
                return "Radio Common Settings";
            }
        }

        /// <inheritdoc/>
        public virtual int Channel
        {
            get
            {
                return this.channel;
            }

            set
            {
                this.channel = value;
            }
        }

        /// <inheritdoc/>
        public int ChannelMaximum
        {
            get
            {
                return this.channelMaximum;
            }

            // The bounds can be set in any order, and nothing stops the minimum from being above
            // the maximum.
            set
            {
                this.channelMaximum = value;
            }
        }

        /// <inheritdoc/>
        public int ChannelMinimum
        {
            get
            {
                return this.channelMinimum;
            }

            set
            {
                this.channelMinimum = value;
            }
        }

        /// <inheritdoc/>
        public virtual int NetworkId
        {
            get
            {
                return this.networkId;
            }

            // Only Channel and NetworkId are virtual, so a derived class can intercept these
            // values but not their bounds.
            set
            {
                this.networkId = value;
            }
        }

        /// <inheritdoc/>
        public int NetworkIdMinimum
        {
            get
            {
                return this.networkIdMinimum;
            }

            set
            {
                this.networkIdMinimum = value;
            }
        }

        /// <inheritdoc/>
        public int NetworkIdMaximum
        {
            get
            {
                return this.networkIdMaximum;
            }

            set
            {
                this.networkIdMaximum = value;
            }
        }

        /// <inheritdoc/>
        public ConnectionParameterType Type
        {
            get
            {
                // Constant tag that identifies this parameter kind regardless of the stored
                // values.
                return ConnectionParameterType.RadioCommonSettings;
            }
        }
    }
}
