/*
 * A typed camera feature key; ToString returns the given name, and the type argument ties the key
 * to a feature interface.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    public class CameraFeatureType<TCameraFeature> : CameraFeatureType
        where TCameraFeature : ICameraFeature
    {
        private readonly string _name;

        public CameraFeatureType(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
