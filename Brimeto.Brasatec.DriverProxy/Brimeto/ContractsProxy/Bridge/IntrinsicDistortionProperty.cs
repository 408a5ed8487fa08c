using Brimeto.ContractsProxy.Wrapper;
using LensType = Brimeto.Vce.Geometry.OpticLens.LensType;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Lens type and distortion coefficients of a camera, read from the native contract property
    /// at construction and again on each <see cref="UpdateFromProxy"/>.
    /// </summary>
    public class IntrinsicDistortionProperty
    {
        private readonly IIntrinsicDistortionImagePropertyProxy proxy;

        /// <summary>
        /// All values are read here, so a native error surfaces from the constructor.
        /// </summary>
        public IntrinsicDistortionProperty(IIntrinsicDistortionImagePropertyProxy proxy)
        {
            this.proxy = proxy;
            UpdateFromProxy();
        }

        public LensType Lens { get; private set; }

        public double AngularMagnification { get; private set; }

        public double Symmetric2 { get; private set; }

        public double Symmetric4 { get; private set; }

        public double Symmetric6 { get; private set; }

        public double Symmetric8 { get; private set; }

        public double AsymmetricRow { get; private set; }

        public double AsymmetricCol { get; private set; }

        /// <summary>
        /// A native error part way through leaves the earlier properties refreshed and the later
        /// ones unchanged.
        /// </summary>
        public void UpdateFromProxy()
        {
            // The native lens number is cast to LensType without a range check; a number with no
            // named member still becomes a LensType value instead of throwing.
            Lens = (LensType)proxy.getLens();
            AngularMagnification = proxy.getAngularMagnification();
            Symmetric2 = proxy.getSymmetric2();
            Symmetric4 = proxy.getSymmetric4();
            Symmetric6 = proxy.getSymmetric6();
            Symmetric8 = proxy.getSymmetric8();
            AsymmetricRow = proxy.getAsymmetricRow();
            AsymmetricCol = proxy.getAsymmetricCol();
        }
    }
}
