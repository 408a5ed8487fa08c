using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    public class ProxyDriverInformation: IDriverInformation
    {
        public ProxyDriverInformation(IDriverInformationProxy driverInformation)
        {
            // Guid.Parse throws if the proxy's id string is not a valid GUID, so construction
            // fails instead of producing an object.
            UniqueId = Guid.Parse(driverInformation.getUniqueId());
            DisplayName = driverInformation.getDisplayName();
            Version = driverInformation.getVersion();
            Copyright = driverInformation.getCopyright();
            LicenseName = driverInformation.getLicenseName();
        }
        
        public Guid UniqueId { get; private set; }
        public string DisplayName { get; private set; }
        public string Version { get; private set; }
        public string Copyright { get; private set; }
        public string LicenseName { get; private set; }
    }
}
