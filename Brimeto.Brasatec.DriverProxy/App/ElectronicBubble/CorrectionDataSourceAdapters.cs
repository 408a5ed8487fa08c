using System;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace App.ElectronicBubble
{
    /// <summary>
    /// A correction source dialled in through an external GSM modem; the same write-through as
    /// <see cref="GsmCorrectionDataSource"/>.
    /// </summary>
    class ExternalGsmCorrectionDataSource : CorrectionDataSourceGSMSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// The supported formats are read from the constructor argument because the base
        /// constructor runs before ProxyObject is set.
        /// </summary>
        public ExternalGsmCorrectionDataSource(ICorrectionDataSourceProxy proxy)
            : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxy)))
        {
            ProxyObject = proxy;
            // Must follow the ProxyObject assignment, since SettingsProxy and the
            // advanced-settings lookup both go through ProxyObject.
            UpdateFromProxy();
        }

        /// <summary>
        /// Reads come from the base copy filled by UpdateFromProxy, so a format changed in the
        /// driver after construction is not seen until that runs again.
        /// </summary>
        public override CorrectionDataFormat DataFormat
        {
            get { return base.DataFormat; }
            set
            {
                base.DataFormat = value;
                // The base copy is written before the driver, so if the proxy call throws, the
                // base already holds the new format.
                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        public override string DialCommand
        {
            get { return base.DialCommand; }
            set
            {
                base.DialCommand = value;
                // The proxy gets an empty string for null, while the base copy keeps null. A later
                // read returns null, not the empty string.
                SettingsProxy.setDialCommand(value ?? string.Empty);
            }
        }

        public override string DialInNumber
        {
            get { return base.DialInNumber; }
            set
            {
                base.DialInNumber = value;
                SettingsProxy.setDialInNumber(value ?? string.Empty);
            }
        }

        public override string DialInitCommand
        {
            get { return base.DialInitCommand; }
            set
            {
                base.DialInitCommand = value;
                SettingsProxy.setDialInitCommand(value ?? string.Empty);
            }
        }

        /// <summary>
        /// Looked up from ProxyObject on every access rather than kept in a field.
        /// </summary>
        private ICorrectionDataSourceGSMBaseSettingsProxy SettingsProxy
        {
            get { return ICorrectionDataSourceProxy.getCorrectionDataSourceGSMBaseSettings(ProxyObject); }
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            // Loads write to base members, not to the overriding setters, so reading the driver's
            // state never sends it straight back to the proxy.
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).getDataFormat());
            base.DialCommand = SettingsProxy.getDialCommand();
            base.DialInNumber = SettingsProxy.getDialInNumber();
            // All three dial strings come straight from the proxy, so the base may hold whatever
            // the driver returns, including empty strings.
            base.DialInitCommand = SettingsProxy.getDialInitCommand();
        }
    }

    /// <summary>
    /// A rover receiving corrections from a base over Bluetooth. Loading the devices asks the
    /// receiver; reconnecting goes through the survey that created this source.
    /// </summary>
    class BluetoothRoverCorrectionDataSource : CorrectionDataSourceBluetoothRoverSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// The device loader closes over the proxy parameter because the constructor initializer
        /// cannot reach instance members. reconnectBluetoothDevice is passed to the base unchanged.
        /// </summary>
        public BluetoothRoverCorrectionDataSource(ICorrectionDataSourceProxy proxy, Action reconnectBluetoothDevice)
            : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxy)),
                   () => LoadBluetoothDevices(proxy), reconnectBluetoothDevice)
        {
            ProxyObject = proxy;
            UpdateFromProxy();
        }

        /// <summary>
        /// The managed container holds no devices, so only the native load is done.
        /// </summary>
        private static BluetoothDeviceListContainer LoadBluetoothDevices(ICorrectionDataSourceProxy proxy)
        {
            // The method is static so the base-constructor argument can call it before this object
            // is built.
            ICorrectionDataSourceProxy.getCorrectionDataSourceBluetoothRoverSettings(proxy).loadBluetoothDevices();
            return new BluetoothDeviceListContainer();
        }

        public override CorrectionDataFormat DataFormat
        {
            get { return base.DataFormat; }
            set
            {
                base.DataFormat = value;
                // Same base-then-driver order as the other DataFormat setters.
                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        public override string BluetoothAddress
        {
            get { return base.BluetoothAddress; }
            set
            {
                base.BluetoothAddress = value;
                // Null becomes an empty string for the driver only.
                SettingsProxy.setBluetoothAddress(value ?? string.Empty);
            }
        }

        public override short BaseStationIndex
        {
            get { return base.BaseStationIndex; }
            set
            {
                base.BaseStationIndex = value;
                // The index goes to the driver unchanged, with no range check here.
                SettingsProxy.setBaseStationIndex(value);
            }
        }

        private ICorrectionDataSourceBluetoothRoverSettingsProxy SettingsProxy
        {
            get { return ICorrectionDataSourceProxy.getCorrectionDataSourceBluetoothRoverSettings(ProxyObject); }
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).getDataFormat());
            base.BluetoothAddress = SettingsProxy.getBluetoothAddress();
            // Read back together with the address so both start from the driver's values.
            base.BaseStationIndex = SettingsProxy.getBaseStationIndex();
        }
    }

    /// <summary>
    /// A base sending corrections to a rover over Bluetooth; the data format is kept in step with the
    /// driver, and the base's coordinates, antenna height, name, code and station index are handed
    /// to it.
    /// </summary>
    class BluetoothBaseCorrectionDataSource : CorrectionDataSourceBluetoothBaseSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// As with the other sources, the format list is fixed at construction from the proxy's
        /// advanced settings.
        /// </summary>
        public BluetoothBaseCorrectionDataSource(ICorrectionDataSourceProxy proxy)
            : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxy)))
        {
            ProxyObject = proxy;
            UpdateFromProxy();
        }

        public override CorrectionDataFormat DataFormat
        {
            get { return base.DataFormat; }
            set
            {
                base.DataFormat = value;
                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        public override Brimeto.Brasatec.Interfaces.Gnss.Coordinates Coordinates
        {
            get { return base.Coordinates; }
            set
            {
                base.Coordinates = value;
                // value must not be null, because its members are read after the base copy has
                // already been replaced.
                BaseSettingsProxy.setCoordinates(new CoordinatesProxy(value.Latitude, value.Longitude, value.Height));
            }
        }

        public override double AntennaHeight
        {
            get { return base.AntennaHeight; }
            set
            {
                base.AntennaHeight = value;
                // The height is passed to the driver as given, with no unit conversion or range
                // check here.
                BaseSettingsProxy.setAntennaHeight(value);
            }
        }

        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                BaseSettingsProxy.setName(value ?? string.Empty);
            }
        }

        public override string Code
        {
            get { return base.Code; }
            set
            {
                base.Code = value;
                BaseSettingsProxy.setCode(value ?? string.Empty);
            }
        }

        public override short StationIndex
        {
            get { return base.StationIndex; }
            set
            {
                base.StationIndex = value;
                BaseSettingsProxy.setStationIndex(value);
            }
        }

        private ICorrectionDataSourceBaseSettingsProxy BaseSettingsProxy
        {
            get { return ICorrectionDataSourceProxy.getCorrectionDataSourceBaseSettings(ProxyObject); }
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        /// <summary>
        /// Only the data format is read back. Coordinates, antenna height, name, code and station
        /// index keep their base values until set through these overrides.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).getDataFormat());
        }
    }

    /// <summary>
    /// A base sending corrections over a direct IP connection; data format, server address and
    /// port are kept in step with the driver, and the base's coordinates, antenna height, name, code
    /// and station index are handed to it.
    /// </summary>
    class DirectIpBaseCorrectionDataSource : CorrectionDataSourceDirectIPBaseSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        public DirectIpBaseCorrectionDataSource(ICorrectionDataSourceProxy proxy)
            : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxy)))
        {
            ProxyObject = proxy;
            UpdateFromProxy();
        }

        public override CorrectionDataFormat DataFormat
        {
            get { return base.DataFormat; }
            set
            {
                base.DataFormat = value;
                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        public override string ServerAddress
        {
            get { return base.ServerAddress; }
            set
            {
                base.ServerAddress = value;
                // An empty string stands in for null on the driver side only.
                SettingsProxy.setServerAddress(value ?? string.Empty);
            }
        }

        public override int ServerPort
        {
            get { return base.ServerPort; }
            set
            {
                base.ServerPort = value;
                // The port goes to the driver unchanged, with no range check here.
                SettingsProxy.setServerPort(value);
            }
        }

        private ICorrectionDataSourceDirectIPBaseSettingsProxy SettingsProxy
        {
            get { return ICorrectionDataSourceProxy.getCorrectionDataSourceDirectIPBaseSettings(ProxyObject); }
        }

        public override Brimeto.Brasatec.Interfaces.Gnss.Coordinates Coordinates
        {
            get { return base.Coordinates; }
            set
            {
                base.Coordinates = value;
                // As in the Bluetooth base, value must not be null, and the base copy is replaced
                // before the driver call.
                BaseSettingsProxy.setCoordinates(new CoordinatesProxy(value.Latitude, value.Longitude, value.Height));
            }
        }

        public override double AntennaHeight
        {
            get { return base.AntennaHeight; }
            set
            {
                base.AntennaHeight = value;
                BaseSettingsProxy.setAntennaHeight(value);
            }
        }

        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                BaseSettingsProxy.setName(value ?? string.Empty);
            }
        }

        public override string Code
        {
            get { return base.Code; }
            set
            {
                base.Code = value;
                BaseSettingsProxy.setCode(value ?? string.Empty);
            }
        }

        public override short StationIndex
        {
            get { return base.StationIndex; }
            set
            {
                base.StationIndex = value;
                BaseSettingsProxy.setStationIndex(value);
            }
        }

        private ICorrectionDataSourceBaseSettingsProxy BaseSettingsProxy
        {
            get { return ICorrectionDataSourceProxy.getCorrectionDataSourceBaseSettings(ProxyObject); }
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            // Address and port are read back here, but the base-station fields are not.
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).getDataFormat());
            base.ServerAddress = SettingsProxy.getServerAddress();
            base.ServerPort = SettingsProxy.getServerPort();
        }
    }

    /// <summary>
    /// A rover receiving corrections over radio; data format and base station index are kept in
    /// step with the driver.
    /// </summary>
    class RadioRoverCorrectionDataSource : CorrectionDataSourceRadioRoverSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        public RadioRoverCorrectionDataSource(ICorrectionDataSourceProxy proxy)
            : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxy)))
        {
            ProxyObject = proxy;
            UpdateFromProxy();
        }

        public override CorrectionDataFormat DataFormat
        {
            get { return base.DataFormat; }
            set
            {
                base.DataFormat = value;
                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        public override short BaseStationIndex
        {
            get { return base.BaseStationIndex; }
            set
            {
                base.BaseStationIndex = value;
                // The rover settings object is looked up inline on each write and read, since this
                // class has no SettingsProxy property.
                ICorrectionDataSourceProxy.getCorrectionDataSourceRadioRoverSettings(ProxyObject).setBaseStationIndex(value);
            }
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).getDataFormat());
            base.BaseStationIndex = ICorrectionDataSourceProxy.getCorrectionDataSourceRadioRoverSettings(ProxyObject).getBaseStationIndex();
        }
    }

    /// <summary>
    /// A base sending corrections over radio; the data format is kept in step with the driver, and
    /// the base's coordinates, antenna height, name, code and station index are handed to it.
    /// </summary>
    class RadioBaseCorrectionDataSource : CorrectionDataSourceRadioBaseSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        public RadioBaseCorrectionDataSource(ICorrectionDataSourceProxy proxy)
            : base(CorrectionDataFormatMap.ListSupportedFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxy)))
        {
            ProxyObject = proxy;
            UpdateFromProxy();
        }

        public override CorrectionDataFormat DataFormat
        {
            get { return base.DataFormat; }
            set
            {
                base.DataFormat = value;
                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).setDataFormat(CorrectionDataFormatMap.Map.MapKeyToValue(value));
            }
        }

        public override Brimeto.Brasatec.Interfaces.Gnss.Coordinates Coordinates
        {
            get { return base.Coordinates; }
            set
            {
                base.Coordinates = value;
                // value must not be null. Its Latitude, Longitude and Height are copied into a new
                // CoordinatesProxy after the base copy changes.
                BaseSettingsProxy.setCoordinates(new CoordinatesProxy(value.Latitude, value.Longitude, value.Height));
            }
        }

        public override double AntennaHeight
        {
            get { return base.AntennaHeight; }
            set
            {
                base.AntennaHeight = value;
                BaseSettingsProxy.setAntennaHeight(value);
            }
        }

        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                BaseSettingsProxy.setName(value ?? string.Empty);
            }
        }

        public override string Code
        {
            get { return base.Code; }
            set
            {
                base.Code = value;
                BaseSettingsProxy.setCode(value ?? string.Empty);
            }
        }

        public override short StationIndex
        {
            get { return base.StationIndex; }
            set
            {
                base.StationIndex = value;
                BaseSettingsProxy.setStationIndex(value);
            }
        }

        private ICorrectionDataSourceBaseSettingsProxy BaseSettingsProxy
        {
            get { return ICorrectionDataSourceProxy.getCorrectionDataSourceBaseSettings(ProxyObject); }
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            // As with the other base sources, only the data format is loaded from the driver.
            base.DataFormat = CorrectionDataFormatMap.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).getDataFormat());
        }
    }
}
