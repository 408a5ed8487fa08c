using Melvovex.Container;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace ContainerDefine
{
    /// <summary>
    /// Stored live view settings: image and crosshair.
    /// </summary>
    public class RegVision : IContainerData
    {
        public int Brightness { get; set; }

        public int Sharpness { get; set; }

        public WhiteBalanceType WhiteBalance { get; set; }

        /// <summary>
        /// Crosshair codes: 0 bold, long, large; 1 normal; 2 thin, short, small.
        /// </summary>
        public int CrosshairWeight { get; set; }

        public int CrosshairLength { get; set; }

        public int CrosshairSize { get; set; }

        /// <summary>
        /// Whether the image is shifted so the crosshair stays at the centre of the view.
        /// </summary>
        public bool IsCenteringReticle { get; set; }
    }
}
