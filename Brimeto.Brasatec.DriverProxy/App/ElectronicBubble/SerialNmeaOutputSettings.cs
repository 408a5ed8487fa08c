/*
 * Extends the proxy-backed NMEA output settings with serial line parameters, baud rate and parity.
 * These are kept the same way: setters write the base value and then the serial proxy, and
 * UpdateFromProxy reads both values back.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Core;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces;

namespace App.ElectronicBubble
{
    class SerialNmeaOutputSettings : ProxyNmeaOutputSettings
    {
        #region Private class

        /// <summary>
        /// Covers None, Odd and Even parity only.
        /// </summary>
        class ParityMap : MappingTable<ParityMap, Parity, INmeaSerialOutputSettingsProxy.ParityProxy>
        {
            protected override void Fill()
            {
                Add(Parity.None, INmeaSerialOutputSettingsProxy.ParityProxy.None);
                Add(Parity.Odd, INmeaSerialOutputSettingsProxy.ParityProxy.Odd);
                Add(Parity.Even, INmeaSerialOutputSettingsProxy.ParityProxy.Even);
            }
        }

        #endregion

        /// <summary>
        /// The base constructor already ran this class's UpdateFromProxy override through virtual
        /// dispatch, so this call repeats it.
        /// </summary>
        public SerialNmeaOutputSettings(INmeaOutputSettingsProxy proxyObject) : base(proxyObject)
        {
            UpdateFromProxy();
        }
        


        /// <summary>
        /// Obtains the serial view of ProxyObject anew on every call instead of caching it. It
        /// relies on ProxyObject being set, which the base constructor does before any override
        /// runs.
        /// </summary>
        INmeaSerialOutputSettingsProxy getSerialSettingsProxy()
        {
            return INmeaSerialOutputSettingsProxy.getNmeaSerialOutputSettings(ProxyObject);
        }

        #region Override properties

        public override int Baudrate
        {
            get { return base.Baudrate; }
            set
            {
                base.Baudrate = value;
                getSerialSettingsProxy().setBaudrate(value);
            }
        }

        public override Parity Parity
        {
            get { return base.Parity; }
            set
            {
                base.Parity = value;
                getSerialSettingsProxy().setParity(ParityMap.Map.MapKeyToValue(value));
            }
        }
        #endregion

        /// <summary>
        /// Refreshes the common settings first, then parity and baud rate. It again uses the base
        /// setters so that nothing is written back to the proxy.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            base.Parity = ParityMap.Map.MapValueToKey(getSerialSettingsProxy().getParity());            
            base.Baudrate = getSerialSettingsProxy().getBaudrate();
        }
    }
}
