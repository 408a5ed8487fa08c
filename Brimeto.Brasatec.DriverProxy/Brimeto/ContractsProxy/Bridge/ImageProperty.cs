using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Output image size and the source rectangle it is cropped from, in pixels, read from the
    /// native contract property at construction and again on each <see cref="UpdateFromProxy"/>.
    /// </summary>
    public class ImageProperty
    {
        private readonly IIntrinsicCroppingPropertyProxy proxy;

        public ImageProperty(IIntrinsicCroppingPropertyProxy proxy)
        {
            this.proxy = proxy;
            UpdateFromProxy();
        }

        public int ImageWidth { get; private set; }

        public int ImageHeight { get; private set; }

        public int SourceColumnInPixel { get; private set; }

        public int SourceRowInPixel { get; private set; }

        public int SourceWidthInPixel { get; private set; }

        public int SourceHeightInPixel { get; private set; }

        public void UpdateFromProxy()
        {
            // The image size and the source rectangle are read together, so they come from the
            // same state of the driver.
            ImageWidth = proxy.getImageWidth();
            ImageHeight = proxy.getImageHeight();
            SourceColumnInPixel = proxy.getSourceColumnInPixel();
            SourceRowInPixel = proxy.getSourceRowInPixel();
            SourceWidthInPixel = proxy.getSourceWidthInPixel();
            SourceHeightInPixel = proxy.getSourceHeightInPixel();
        }
    }
}
