using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace App.ElectronicBubble
{
    /// <summary>
    /// Holds only the proxy and a fixed type; satellite delivery here has no address, port or
    /// connection event.
    /// </summary>
    internal class RtxViaSatelliteCorrectionSource : ICorrectionDataSourceRtxViaSatelliteSettings, ICorrectionDataSource, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// Gets the correction data source type
        /// </summary>
        public CorrectionDataSourceType Type
        {
            get { return CorrectionDataSourceType.RtxViaSatellite; }
        }

        public RtxViaSatelliteCorrectionSource(ICorrectionDataSourceProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // Has no effect for now, as the body is empty, but it leaves room for a derived class
            // to load state from the proxy.
            UpdateFromProxy();
        }

        /// <summary>
        /// Gets or sets the proxy object.
        /// </summary>
        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        /// <summary>
        /// Updates the object based on the proxy members and members
        /// specified to be additionally part of the update.
        /// </summary>
        public virtual void UpdateFromProxy()
        {
        }
    }
}
