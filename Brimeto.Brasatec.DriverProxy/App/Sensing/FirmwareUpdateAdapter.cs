/*
 * Forwards firmware-update initialization and the update itself to the driver's firmware-update
 * proxy. Each call first checks the sensor's connection state and throws NotConnectedException
 * when it is Disconnected.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Connection = Brimeto.Brasatec.Connection;

namespace App.Sensing
{
    class FirmwareUpdateAdapter : BrasatecFirmwareUpdateBaseBeta
    {
        private readonly ProxySensor _proxySensor;
        private readonly IBrasatecFirmwareUpdateProxy _firmwareUpdate;

        public FirmwareUpdateAdapter(ProxySensor proxySensor, IBrasatecInterfaceProxy brasatecInterfaceProxy)
        {
            _proxySensor = proxySensor;
            _firmwareUpdate = IBrasatecFirmwareUpdateProxy.getBrasatecFirmwareUpdate(brasatecInterfaceProxy);
        }

        public override void Initialize(string firmwareFile)
        {
            // The check runs on every call, not at construction, so an adapter built earlier fails
            // here once the sensor disconnects.
            if (_proxySensor.ConnectionState == Connection.ConnectionState.Disconnected)
                throw new NotConnectedException();
            _firmwareUpdate.initialize(firmwareFile);
            
        }

        public override void FirmwareUpdate()
        {
            if (_proxySensor.ConnectionState == Connection.ConnectionState.Disconnected)
                throw new NotConnectedException();
            _firmwareUpdate.firmwareUpdate();
        }
    }
}
