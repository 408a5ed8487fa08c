/*
 * Holds an SSID string and stores it unchanged, with no null or length checks. Type lets consumers
 * recognise it when it is handled as a plain IWifiParameter.
 */
using System;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.WifiConfiguration
{
    public class WifiParameterSSID : IWifiParameterSSID
    {
        private string _ssid;

        public WifiParameterSSID(string ssid)
        {
            SSID = ssid;
        }

        public WifiParameterType Type
        {
            get { return WifiParameterType.SSID; }
        }

        public string SSID
        {
            get { return _ssid; }
            set { _ssid = value; }
        }
    }
}
