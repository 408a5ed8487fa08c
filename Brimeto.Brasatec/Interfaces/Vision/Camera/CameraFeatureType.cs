/*
 * Holds the shared camera feature keys. Each key is a distinct instance, and neither class
 * overrides Equals, so keys compare by reference.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    public class CameraFeatureType
    {
        public static readonly CameraFeatureType<ICameraFeatureImage> Image = new CameraFeatureType<ICameraFeatureImage>("Image");

        /// <summary>
        /// The field is named Panoramic, but its ToString text is Panorama.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeaturePanorama> Panoramic =
            new CameraFeatureType<ICameraFeaturePanorama>("Panorama");

        public static readonly CameraFeatureType<ICameraFeatureVideo> Video = new CameraFeatureType<ICameraFeatureVideo>("Video");

        public static readonly CameraFeatureType<ICameraFeatureFocus> Focus = new CameraFeatureType<ICameraFeatureFocus>("Focus");
    }
}
