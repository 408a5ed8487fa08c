using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Camera
{
    /// <summary>
    /// Provides a basic implementation of the ICamera interface, which can be used as a base class.
    /// </summary>
    /// <remarks>
    /// Properties and Features must be overridden; property and feature lookups are answered from them
    /// on every call, so a subclass may change them at any time.
    /// </remarks>
    public abstract class CameraBase : ICamera
    {
        protected CameraBase(CameraInformation cameraInformation)
        {
            CameraInfo = cameraInformation;
        }

        public CameraInformation CameraInfo { get; private set; }

        /// <summary>
        /// The imaging properties of the camera.
        /// </summary>
        public abstract IEnumerable<IImagingProperty> Properties { get; }

        /// <summary>
        /// The features the camera offers.
        /// </summary>
        protected abstract IEnumerable<ICameraFeature> Features { get; }

        public bool HasProperty(ImagingPropertyType type)
        {
            return Properties.Any(p => p.ImagingPropertyType == type);
        }

        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            return Properties.SingleOrDefault(p => p.ImagingPropertyType == type);
        }

        public TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type) where TImagingProperty : class, IImagingProperty
        {
            return GetProperty((ImagingPropertyType)type) as TImagingProperty;
        }

        public bool HasFeature(CameraFeatureType type)
        {
            return Features.Any(f => f.FeatureType == type);
        }

        public ICameraFeature GetFeature(CameraFeatureType type)
        {
            return Features.FirstOrDefault(f => f.FeatureType == type);
        }

        public TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type) where TCameraFeature : class, ICameraFeature
        {
            return GetFeature((CameraFeatureType)type) as TCameraFeature;
        }
    }
}
