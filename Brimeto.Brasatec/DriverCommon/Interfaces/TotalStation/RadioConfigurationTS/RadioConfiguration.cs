using System;
using Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS
{
	/// <summary>
	/// A simple configurarion object, which contains the radio mode that is configured as well as possible parameters and valid ranges for those parameters.
	/// </summary>
	public class RadioConfiguration : IRadioConfigurationTS
	{
		/// <summary>
		/// The Radio mode that is handled by this configuration object. Design restriction: This is a read only property
		/// and can only be set in the constructor.
		/// </summary>
		public RadioMode Mode { get; private set; }

		/// <summary>
		/// The minimum choosable channel number.
		/// </summary>
		public int ChannelMinimum { get; private set; }

		/// <summary>
		/// The maximum choosable channel number.
		/// </summary>
		public int ChannelMaximum { get; private set; }

		/// <summary>
		/// The minimum choosable network id number.
		/// </summary>
		public int NetworkIdMinimum { get; private set; }

		/// <summary>
		/// The maximum choosable network id number.
		/// </summary>
		public int NetworkIdMaximum { get; private set; }

		/// <summary>
		/// Set directly by the constructor, so the initial value is not range-checked against the
		/// channel limits.
		/// </summary>
		private int _Channel;

		/// <summary>
		/// Get/Set the choosen channel number. This value is checked against the ChannelMaximum and ChannelMinimum.
		/// </summary>
		public virtual int Channel
		{
			get { return _Channel; }
			set
			{
				// The lower bound is inclusive: with a minimum of 1, a value of 1 is accepted and
				// 0 throws.
				if (value < ChannelMinimum) { throw new System.ArgumentOutOfRangeException("value", string.Format("Channel must be between {0} and {1}; observed: {2}", ChannelMinimum, ChannelMaximum, value)); }
				// The upper bound is inclusive as well. If the minimum is above the maximum, every
				// value throws.
				if (value > ChannelMaximum) { throw new System.ArgumentOutOfRangeException("value", string.Format("Channel must be between {0} and {1}; observed: {2}", ChannelMinimum, ChannelMaximum, value)); }
				// The field is assigned only after both checks pass, so a rejected value leaves
				// the previous channel unchanged.
				_Channel = value;
			}

		}

		/// <summary>
		/// Constructor for the radio configuration object. You must pass all parameters. Contained values are
		/// saved and given back when requests are made on the RadioConfiguration object.
		/// </summary>
		/// <param name="mode">The radio mode that is defined by this object. Can not be changed after intstantiation.</param>
		/// <param name="channelMin">The minimum channel number that can be assigned.</param>
		/// <param name="channelMax">The maximum channel number that can be assigned.</param>
		/// <param name="networkMin">The minimum network ID that can be assigned.</param>
		/// <param name="networkMax">The maximum network ID that can be assigned.</param>
		/// <param name="channel">The inital channel number in the object.</param>
		/// <param name="networkId">The initial network ID in the object.</param>
		public RadioConfiguration(RadioMode mode, int channelMin, int channelMax, int networkMin, int networkMax, int channel, int networkId)
		{
			// Mode has a private setter and is assigned only here, so it stays fixed for the
			// object's lifetime.
			Mode = mode;
			this.ChannelMinimum = channelMin;
			this.ChannelMaximum = channelMax;
			this.NetworkIdMinimum = networkMin;
			this.NetworkIdMaximum = networkMax;
			// Writes the backing field directly and skips the Channel setter check, so an initial
			// channel outside the limits is stored as given.
			this._Channel = channel;
			// Writes the backing field directly as well, so the initial network id is not checked
			// against its limits.
			this._NetworkId = networkId;
		}

		private int _NetworkId;

		/// <summary>
		/// Get/Set the selected network id number for a given radio configuration. This value is checked against the NetworkIdMaximum and NetworkIdMinimum.
		/// </summary>
		public virtual int NetworkId
		{
			get { return _NetworkId; }
			set
			{
				// The range is inclusive on both ends. Unlike the channel message, this one does
				// not include the rejected value.
				if (value < NetworkIdMinimum) { throw new System.ArgumentOutOfRangeException("value", string.Format("NetworkId must be between {0} and {1}.", NetworkIdMinimum, NetworkIdMaximum)); }
				if (value > NetworkIdMaximum) { throw new System.ArgumentOutOfRangeException("value", string.Format("NetworkId must be between {0} and {1}.", NetworkIdMinimum, NetworkIdMaximum)); }
				// Stored only after both bounds pass; a rejected value keeps the previous network
				// id.
				_NetworkId = value;
			}

		}
	}
}
