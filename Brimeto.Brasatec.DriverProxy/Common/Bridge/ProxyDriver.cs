/*
 * Abstract driver whose information comes from the proxy held in _driverProxy, so subclasses must
 * set that field before CreateDriverInformation runs.
 */
using Brimeto.Brasatec.DriverCommon.Core.Windows;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    public abstract class ProxyDriver : DriverBase
    {
        protected IDriverProxy _driverProxy;

        protected ProxyDriver(IApplicationLicense license) : base(license) { }

        protected override IDriverInformation CreateDriverInformation()
        {
            return new ProxyDriverInformation(_driverProxy.getDriverInformation());
        }
        
    }
}
