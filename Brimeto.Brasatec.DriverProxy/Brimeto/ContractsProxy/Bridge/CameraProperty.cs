using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Camera specification read from its native contract property. The values are read at
    /// construction and again on each <see cref="UpdateFromProxy"/>.
    /// </summary>
    public class CameraProperty
    {
        private readonly ICameraPropertyProxy proxy;

        public CameraProperty(ICameraPropertyProxy proxy)
        {
            this.proxy = proxy;
            UpdateFromProxy();
        }

        public double PixelSize { get; private set; }

        public void UpdateFromProxy()
        {
            PixelSize = proxy.getPixelSize();
        }
    }
}
