using Brimeto.Brasatec.Interfaces;

using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace Brimeto.Brasatec.Interfaces.Vision
{
    /// <summary>
    /// Vision-specific interface keys are static fields here, so callers can pass
    /// InterfaceTypeVision.Vision as a typed key.
    /// </summary>
    public class InterfaceTypeVision : InterfaceType
    {
        /// <summary>
        /// The type argument ties this key to IBrasatecVision, so a typed lookup returns that interface
        /// without a cast.
        /// </summary>
        public static readonly InterfaceType<IBrasatecVision> Vision = new InterfaceType<IBrasatecVision>("Vision");

        protected InterfaceTypeVision(string name)
            : base(name)
        {
        }
    }
}
