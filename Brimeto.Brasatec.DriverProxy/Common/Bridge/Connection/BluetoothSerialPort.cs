/*
 * Looks up the Bluetooth device address behind a COM port number by querying WMI Plug and Play
 * entities whose device id has the Bluetooth enumerator prefix and the shown GUID, and whose
 * caption ends in that port.
 */
using System;
using System.Linq;
using System.Management;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection
{
    public static class BluetoothSerialPort
    {
        /// <summary>
        /// The port number fills {0}, and the doubled braces come out as single literal braces
        /// after string.Format.
        /// </summary>
        private const string QUERY = "SELECT Caption,PNPDeviceID FROM Win32_PnPEntity WHERE PNPDeviceID LIKE 'BTHENUM\\\\{{00001101-0000-1000-8000-00805F9B34FB}}%' AND Caption LIKE '%(COM{0})'";

        // ReSharper disable EmptyGeneralCatchClause
        // ReSharper disable ConvertIfStatementToReturnStatement
        public static string PortToAddress(int port)
        {
            try
            {
                var searcher = new ManagementObjectSearcher(string.Format(QUERY, port));
                foreach (ManagementObject obj in searcher.Get())
                {
                    var deviceId = obj["PNPDeviceID"].ToString();
                    if (deviceId == null)
                        continue;
                    // Takes the text after the last '&' and before the first '_'. For an id ending
                    // in "&0&001122334455_C00000000", this yields "001122334455".
                    string deviceAddress = deviceId.Split('&').Last();
                    deviceAddress = deviceAddress.Split('_').First();
                    // Only 12-character results are kept and an all-zero address is skipped; the
                    // first entry that passes is returned.
                    if (deviceAddress.Length != 12)
                        continue;
                    if (deviceAddress == "000000000000")
                        continue;
                    return deviceAddress;
                }
            }
            catch (Exception)
            {
            }
            // Any WMI failure or the lack of a match yields null, which callers have to handle.
            return null;
        }
    }
}
