/*
 * Holds the pose of the camera relative to the telescope as six doubles: three position components
 * and three rotation components, tagged CameraRelativeToTelescope. All six are set once in the
 * constructor and are only read afterwards, so a changed pose needs a new instance.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicCameraRelativeToTelescope : IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        /// <summary>
        /// Parameters run position X, Y, Z and then rotation X, Y, Z. Every argument is a double,
        /// so a misordered call compiles and silently swaps components.
        /// </summary>
        public ImagePropertyExtrinsicCameraRelativeToTelescope(double cameraPositionX, double cameraPositionY, double cameraPositionZ,
            double cameraRotationX, double cameraRotationY, double cameraRotationZ)
        {
            CameraPositionX = cameraPositionX;
            CameraPositionY = cameraPositionY;
            CameraPositionZ = cameraPositionZ;
            CameraRotationX = cameraRotationX;
            CameraRotationY = cameraRotationY;
            CameraRotationZ = cameraRotationZ;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CameraRelativeToTelescope; }
        }

        public double CameraPositionX { get; private set; }
        public double CameraPositionY { get; private set; }
        public double CameraPositionZ { get; private set; }
        public double CameraRotationX { get; private set; }
        public double CameraRotationY { get; private set; }
        public double CameraRotationZ { get; private set; }
    }
}
