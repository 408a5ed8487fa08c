using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Intrinsic (lens geometry) values of a camera in pixels, read from the native contract
    /// property at construction and again on each <see cref="UpdateFromProxy"/>.
    /// </summary>
    public class IntrinsicProperty
    {
        private readonly IIntrinsicImagePropertyProxy proxy;

        public IntrinsicProperty(IIntrinsicImagePropertyProxy proxy)
        {
            this.proxy = proxy;
            UpdateFromProxy();
        }

        public int WidthInPixel { get; private set; }

        public int HeightInPixel { get; private set; }

        public double PrincipalDistanceInPixel { get; private set; }

        public double PrincipalPointColumnInPixel { get; private set; }

        public double PrincipalPointRowInPixel { get; private set; }

        public void UpdateFromProxy()
        {
            WidthInPixel = proxy.getWidthInPixel();
            HeightInPixel = proxy.getHeightInPixel();
            PrincipalDistanceInPixel = proxy.getPrincipalDistanceInPixel();
            PrincipalPointColumnInPixel = proxy.getPrincipalPointColumnInPixel();
            PrincipalPointRowInPixel = proxy.getPrincipalPointRowInPixel();
        }
    }
}
