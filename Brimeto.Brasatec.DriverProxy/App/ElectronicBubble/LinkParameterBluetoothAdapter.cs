/*
 * Wraps a link parameter proxy as internal Bluetooth link settings and keeps the proxy so it can
 * be returned through IProxyObjectHolder; no settings are read from it or written to it.
 */
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;

namespace App.ElectronicBubble
{
    class LinkParameterBluetoothAdapter : LinkParameterInternalBluetoothSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        public LinkParameterBluetoothAdapter(ILinkParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }
}
