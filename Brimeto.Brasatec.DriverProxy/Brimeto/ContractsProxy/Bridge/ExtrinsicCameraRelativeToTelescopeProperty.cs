using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Position and rotation of the camera relative to the telescope, read from the native contract
    /// property at construction.
    /// </summary>
    public class ExtrinsicCameraRelativeToTelescopeProperty
    {
        public ExtrinsicCameraRelativeToTelescopeProperty(IExtrinsicCameraRelativeToTelescopeImagePropertyProxy proxy)
        {
            CameraPositionX = proxy.getCameraPositionX();
            CameraPositionY = proxy.getCameraPositionY();
            CameraPositionZ = proxy.getCameraPositionZ();
            CameraRotationX = proxy.getCameraRotationX();
            CameraRotationY = proxy.getCameraRotationY();
            CameraRotationZ = proxy.getCameraRotationZ();
        }

        public double CameraPositionX { get; private set; }

        public double CameraPositionY { get; private set; }

        public double CameraPositionZ { get; private set; }

        public double CameraRotationX { get; private set; }

        public double CameraRotationY { get; private set; }

        public double CameraRotationZ { get; private set; }
    }
}
