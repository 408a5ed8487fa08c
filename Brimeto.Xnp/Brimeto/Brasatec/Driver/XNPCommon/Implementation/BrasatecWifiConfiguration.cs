namespace Brimeto.Brasatec.Driver.XNPCommon.Implementation
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Brimeto.Core.CoreCommon;
  using Brimeto.Brasatec.DriverCommon.Interfaces.WifiConfiguration;
  using Brimeto.Brasatec.Interfaces.WifiConfiguration;

  //// It convert the legacy XNP calls to a driver-independent @command interface with named parameters
  //// For each supported parameter, the correct response to ListSupportedWifiParameterTypes, CreateWifiParameter, SetWifiSettings, and GetWifiSettings should be returned
  internal class BrasatecWifiConfiguration : BrasatecWifiConfigurationBase
  {
    /// <summary>
    /// Instrument that every read and write of the network info, channel range and capabilities
    /// goes through.
    /// </summary>
    private readonly SallnicusInstrument instrument;

    public BrasatecWifiConfiguration(SallnicusInstrument instrument)
    {
      this.instrument = instrument;
    }

    /// <summary>
    /// Lists SSID, Encryption and Channel, the parameter types that CreateWifiParameter builds.
    /// </summary>
    public override IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes()
    {
      yield return WifiParameterType.SSID;
      yield return WifiParameterType.Encryption;
      yield return WifiParameterType.Channel;
    }

    /// <summary>
    /// Builds a parameter holding device defaults; any type other than SSID, Encryption or Channel
    /// throws NotSupportedException.
    /// </summary>
    public override IWifiParameter CreateWifiParameter(WifiParameterType parameterType)
    {
      if (parameterType == WifiParameterType.SSID)
      {
        //// default should be empty
        return new WifiParameterSSID(string.Empty);
      }
      else if (parameterType == WifiParameterType.Encryption)
      {
        // The default encryption depends on the MainWifiAp capability: WEP when the device has it,
        // no security when it does not.
        if (instrument.Supports(CapabilityId.MainWifiAp))
        {
          //// M3Ds on access point required default security settings
          return new WifiParameterEncryption(new[] { EncryptionType.Wep }, EncryptionType.Wep, string.Empty);
        }
        else
        {
          //// default encryption on regular M3 should be "no security"
          return new WifiParameterEncryption(new[] { EncryptionType.None }, EncryptionType.None, string.Empty);
        }
      }
      else if (parameterType == WifiParameterType.Channel)
      {
        // Asks the instrument for its channel range, so each call is a round trip to the device.
        var temp = instrument.GetChannelRange();
        var temp2 = new List<int>();
        // Copies the reported channels into a list, which is the form ChannelHelper.Map takes
        // here.
        temp.Channels.ToList().ForEach(x => temp2.Add(x));

        //// the IEnumerable of integers this needs to provide represents all of the available channels on this device, not simply the 1 or two channels currently in use
        var result = new WifiParameterChannel(
                ChannelHelper.Map(temp2),
                Channel.Auto);
        return result;
      }
      else
      {
        throw new NotSupportedException("The given parameter type is not supported");
      }
    }

    /// <summary>
    /// Writes the channel range first and the network name and key second, so a failure in the
    /// second call leaves the channel already changed.
    /// </summary>
    public override void SetWifiSettings(WifiSettings settings)
    {
      if (settings == null)
      {
        throw new ArgumentNullException("settings");
      }

      // The current range supplies the fallback channel, the frequency and the channel list that
      // are written back unchanged.
      var channelRangeInformation = instrument.GetChannelRange();

      // SingleOrDefault throws when settings holds more than one channel parameter; the same
      // applies to SSID and encryption below.
      IWifiParameterChannel s = settings.Parameters.OfType<IWifiParameterChannel>().SingleOrDefault();
      // With no channel parameter, the current server channel is written back, so only the named
      // parameters change.
      int ch = (s == null) ? ((ushort)channelRangeInformation.ServerChannel) : ChannelHelper.Map(s.Channel);

      instrument.SetChannelRange(ch, channelRangeInformation.Frequency, channelRangeInformation.Channels.Select((c) => (int)((ushort)c)));

      bool flag;
      string ssid, key;
      // Reads the current name and key, so that an SSID or encryption left out of settings keeps
      // its value on the device.
      instrument.GetNetworkInfo(out flag, out ssid, out key);

      var ssidResult = settings.Parameters.OfType<IWifiParameterSSID>().SingleOrDefault();
      if (ssidResult != null)
      {
        ssid = ssidResult.SSID;
      }

      var encryption = settings.Parameters.OfType<IWifiParameterEncryption>().SingleOrDefault();

      if (encryption != null)
      {
        // A key is taken only when encryption is not None.
        if (encryption.Encryption != EncryptionType.None)
        {
          key = encryption.Key;
        }
        else
        {
          // With encryption None the key is always cleared to an empty string.
          key = (encryption.Encryption == EncryptionType.None) ? string.Empty : encryption.Key;
        }
      }

      instrument.SetNetworkInfo(ssid, key);
    }

    /// <summary>
    /// Builds a snapshot that holds one SSID, one encryption and one channel parameter.
    /// </summary>
    public override WifiSettings GetWifiSettings()
    {
      WifiSettings ws = new WifiSettings();
      bool flag;
      string ssid, key;

      instrument.GetNetworkInfo(out flag, out ssid, out key);
      bool useAs = instrument.Supports(CapabilityId.MainWifiAp);

      ws.Parameters.Add(new WifiParameterSSID(ssid));
      // Starts from the default encryption parameter and then fills in the key read from the
      // device.
      IWifiParameterEncryption encryption = this.CreateWifiParameter<IWifiParameterEncryption>(WifiParameterType.Encryption);
      encryption.Key = key;
      // The encryption type is not read from the device; it follows the MainWifiAp capability,
      // just like the default in CreateWifiParameter.
      encryption.Encryption = useAs ? EncryptionType.Wep : EncryptionType.None;
      ws.Parameters.Add(encryption);

      var ec = instrument.GetChannelRange();
      IWifiParameterChannel channel = this.CreateWifiParameter<IWifiParameterChannel>(WifiParameterType.Channel);
      // The channel parameter carries the full channel list from CreateWifiParameter, while its
      // selected value is the current server channel.
      channel.Channel = ChannelHelper.Map((ushort)ec.ServerChannel);
      ws.Parameters.Add(channel);
      //// WifiParameterNetworkMode needs M3 to support ad hoc

      return ws;
    }
  }
}
