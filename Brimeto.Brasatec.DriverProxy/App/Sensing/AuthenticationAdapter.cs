/*
 * Wraps a native authentication proxy, obtained from the driver interface proxy, and forwards PIN
 * and PUK calls to it. Construction and every forwarding call first check that the owning
 * ProxySensor is connected, and throw NotConnectedException instead of reaching the proxy when it
 * is not.
 */
namespace App.Sensing
{
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.DriverCommon.Interfaces.Authentication;
    using Brimeto.Brasatec.Connection;
    using Brimeto.Brasatec.DriverProxy.Common.Bridge;
    using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

    internal class AuthenticationAdapter:BrasatecAuthenticationBase
    {
        private readonly ProxySensor _proxySensor;
        private readonly IBrasatecAuthenticationProxy _authentication;
        private readonly object _mutex = new object();
        public AuthenticationAdapter(ProxySensor p, IBrasatecInterfaceProxy brasatecInterfaceProxy )
        {
            _proxySensor = p;
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The connection check above runs first, so no authentication proxy is fetched for a
            // sensor that is not connected.
            _authentication = IBrasatecAuthenticationProxy.getAuthentication(brasatecInterfaceProxy);
        }
        public override void SetAuthenticationPin(string pin)
        {
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            _authentication.setAuthenticationPin(pin);
        }

        public override string GetAuthenticationPin()
        {
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            return _authentication.getAuthenticationPin();
        }

        public override string GetAuthenticationPuk()
        {
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            return _authentication.getAuthenticationPuk();
        }
    }
}
