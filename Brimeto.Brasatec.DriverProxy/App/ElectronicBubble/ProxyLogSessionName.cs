using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;

namespace App.ElectronicBubble
{
    /// <summary>
    /// A session name read from the receiver. It keeps the native entry, which DeleteSession hands
    /// back to the driver.
    /// </summary>
    class ProxyLogSessionName : LogSessionName, IProxyObjectHolder<ILogInfoProxy>
    {
        public ProxyLogSessionName(ILogInfoProxy proxy)
            : base(ILogInfoProxy.getLogSessionName(proxy).getName())
        {
            ProxyObject = proxy;
        }

        public ILogInfoProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }
}
