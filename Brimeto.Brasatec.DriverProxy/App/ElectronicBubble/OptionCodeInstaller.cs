/*
 * Installs option codes on a connected GNSS sensor by handing each code to a native option-code
 * proxy, which is fetched from the interface proxy at construction. The sensor's connection state
 * is checked when the installer is built and again before every install.
 */
using System.Linq;

using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Connection = Brimeto.Brasatec.Connection;

namespace App.ElectronicBubble
{
    /// <summary>
    /// A bridge class from .net (c#) to C++ or C++/CLI.
    /// </summary>
    internal class OptionCodeInstaller : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.BrasatecOptionCodeBase
    {
        private readonly ProxyGnssSensor _loggingProxySensor;
        private readonly IBrasatecOptionCodeProxy _optionCodeProxy;

        /// <exception cref="NotConnectedException">Sensor connection state is not connected.</exception>
        public OptionCodeInstaller(ProxyGnssSensor loggingProxySensor, IBrasatecInterfaceProxy brasatecInterfaceProxy)
        {
            _loggingProxySensor = loggingProxySensor;

            // This check runs before the native proxy is fetched, so no installer is built for a
            // disconnected sensor.
            if (_loggingProxySensor.ConnectionState != Connection.ConnectionState.Connected) { throw new NotConnectedException(); }

            _optionCodeProxy = IBrasatecOptionCodeProxy.getBrasatecOptionCode(brasatecInterfaceProxy);
        }

        /// <inheritdoc/>      
        public override void InstallOptionCode(string code)
        {
            // The connection can drop after construction, so it is checked again here. The code
            // string is passed on unchanged and is not validated here.
            if (_loggingProxySensor.ConnectionState != Connection.ConnectionState.Connected) { throw new NotConnectedException(); }
            
            this._optionCodeProxy.installOptionCode(code);
        }
    }
}
