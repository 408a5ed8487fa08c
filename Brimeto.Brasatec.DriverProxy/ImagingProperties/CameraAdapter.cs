using System;
using System.Collections.Generic;
using System.Linq;
using CameraInformationMappingTable = Brimeto.Brasatec.DriverCommon.MappingTable<
    Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.BrasatecVision.CameraInformationMap,
    Brimeto.Brasatec.Interfaces.Vision.Camera.CameraInformation,
    Brimeto.Brasatec.DriverProxy.Vision.Wrapper.CameraInformationProxy>;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using System.Collections;

namespace ImagingProperties
{
    internal class CameraAdapter : ICamera, IProxyObjectHolder<ICameraProxy>
    {
        private readonly ProxySensor m_proxySensor;

        /// <summary>
        /// Provides a mapping from <see cref="CaptureParameterType"/> to <see cref="CaptureParameterTypeProxy"/>
        /// </summary>
        internal class CaptureParameterTypeMap : Brimeto.Brasatec.DriverCommon.MappingTable<CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>
        {
            /// <summary>
            /// Fills the table.
            /// </summary>
            protected override void Fill()
            {
                // Each common capture parameter type maps to exactly one native type code; a type
                // left out of this table cannot be looked up through it.
                Add(CaptureParameterType.ImageFormat, CaptureParameterTypeProxy.CPT_ImageFormat);
                Add(CaptureParameterType.Brightness, CaptureParameterTypeProxy.CPT_Brightness);
                Add(CaptureParameterType.Frame, CaptureParameterTypeProxy.CPT_Frame);
                Add(CaptureParameterType.FrameRateMaximum, CaptureParameterTypeProxy.CPT_FrameRateMaximum);
                Add(CaptureParameterType.PanoramaOverlap, CaptureParameterTypeProxy.CPT_PanoramaOverlap);
                Add(CaptureParameterType.ImageResolution, CaptureParameterTypeProxy.CPT_ImageResolution);
                Add(CaptureParameterType.OpticalZoom, CaptureParameterTypeProxy.CPT_OpticalZoom);
                Add(CaptureParameterType.Sharpness, CaptureParameterTypeProxy.CPT_Sharpness);
                Add(CaptureParameterType.VideoDigitalZoom, CaptureParameterTypeProxy.CPT_VideoDigitalZoom);
                Add(CaptureParameterType.VideoResolution, CaptureParameterTypeProxy.CPT_VideoResolution);
                Add(CaptureParameterType.WhiteBalance, CaptureParameterTypeProxy.CPT_WhiteBalance);
                Add(CaptureParameterType.VideoQuality, CaptureParameterTypeProxy.CPT_VideoQuality);
            }
        }

        /// <summary>
        /// Provides a mapping for <see cref="HasProperty"/> from 
        /// <see cref="ImagingPropertyType"/> to <see cref="ImagingPropertyTypeProxy"/>
        /// </summary>
        private sealed class ImagingPropertyTypeMap : Brimeto.Brasatec.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>
        {
            /// <summary>
            /// Fills the table.
            /// </summary>
            protected override void Fill()
            {
                // Only the types listed here reach the native hasProperty and getProperty calls;
                // any other type is reported absent by this class.
                Add(ImagingPropertyType.CameraID, ImagingPropertyTypeProxy.IPT_CameraID);
                Add(ImagingPropertyType.CalibrationDate, ImagingPropertyTypeProxy.IPT_CalibrationDate);
                Add(ImagingPropertyType.SerialNumber, ImagingPropertyTypeProxy.IPT_SerialNumber);
                Add(ImagingPropertyType.Lens, ImagingPropertyTypeProxy.IPT_Lens);
                Add(ImagingPropertyType.CameraSpecs, ImagingPropertyTypeProxy.IPT_CameraSpecs);
                Add(ImagingPropertyType.Orientation, ImagingPropertyTypeProxy.IPT_Orientation);
                Add(ImagingPropertyType.RelativeToTelescope, ImagingPropertyTypeProxy.IPT_CameraRelativeToTelescope);
                Add(ImagingPropertyType.Intrinsic, ImagingPropertyTypeProxy.IPT_Intrinsic);
                Add(ImagingPropertyType.Distortion, ImagingPropertyTypeProxy.IPT_Distortion);
            }
        }

        /// <summary>
        /// Provides a mapping for <see cref="GetFeature"/> and <see cref="HasFeature"/> 
        /// from <see cref="CameraFeatureType"/> to <see cref="CameraFeatureTypeProxy"/>
        /// </summary>
        private sealed class CameraFeatureTypeMap : Brimeto.Brasatec.DriverCommon.MappingTable<CameraFeatureTypeMap, CameraFeatureType, CameraFeatureTypeProxy>
        {
            /// <summary>
            /// Fills the table.
            /// </summary>
            protected override void Fill()
            {
                // Focus is mapped, so HasFeature can report it, but GetFeature builds no wrapper
                // for it and returns null.
                Add(CameraFeatureType.Focus, CameraFeatureTypeProxy.CFT_Focus);
                Add(CameraFeatureType.Image, CameraFeatureTypeProxy.CFT_Image);
                Add(CameraFeatureType.Panoramic, CameraFeatureTypeProxy.CFT_Panorama);
                Add(CameraFeatureType.Video, CameraFeatureTypeProxy.CFT_Video);
            }
        }

        /// <summary>
        /// Converts common capture parameters to the native vector, keeping the input order. An
        /// empty sequence gives an empty vector.
        /// </summary>
        public static ICaptureParameterVector ToCaptureParameterVector(IEnumerable<ICaptureParameter> cps)
        {
            ICaptureParameterVector cameraOperationOptions = new ICaptureParameterVector();
            IProxyObjectHolder<ICaptureParameterProxy> parameter;
            foreach (ICaptureParameter o in cps)
            {
                // Only parameters that carry a native object can be forwarded, so any other
                // ICaptureParameter implementation is rejected rather than skipped.
                parameter = o as IProxyObjectHolder<ICaptureParameterProxy>;
                
                switch (parameter)
                {
                    case null:
                        // One unsupported element aborts the whole conversion, so no partial
                        // vector is ever returned.
                        throw new BrasatecException("Unknown ICaptureParameter subclass", -1);
                    default:
                        cameraOperationOptions.Add(parameter.ProxyObject);
                        break;
                }
            }
            return cameraOperationOptions;
        }

        /// <summary>
        /// Constructs a camera adapter around a proxy camera object.
        /// </summary>
        /// <param name="proxySensor">the proxy sensor instance.</param>
        /// <param name="proxyObject">the proxy object instance.</param>
        public CameraAdapter (ProxySensor proxySensor, ICameraProxy proxyObject)
        {
            this.m_proxySensor = proxySensor;
            // The native object is set only here, because the setter is private, so every call on
            // this adapter goes to the same native camera.
            ProxyObject = proxyObject;
        }
        /// <summary>
        /// Provides information about the camera's identification and internal processing capabilities.
        /// </summary>
        /// <returns>a <see cref="Brimeto.Brasatec.Interfaces.Vision.Camera.CameraInformation"/> structure that contains the results.</returns>
        public CameraInformation CameraInfo
        {
            get
            {
                // The native information object is converted through the shared mapping table on
                // every read; nothing is cached.
                return CameraInformationMappingTable.Map.MapValueToKey(ProxyObject.getCameraInfo());
            }
        }


        /// <summary>
        /// Indicates if the camera has a certain property.
        /// </summary>
        /// <param name="type">The property type (non-null).</param>
        /// <returns>true,  if the camera has a property.
        /// false, if the camera does not have a property.</returns>
        public bool HasProperty(ImagingPropertyType type)
        {
            // A type with no entry in ImagingPropertyTypeMap is answered false locally, without
            // asking the native camera.
            if (!ImagingPropertyTypeMap.Map.HasValueForKey(type))
                return false;
            return ProxyObject.hasProperty(ImagingPropertyTypeMap.Map.MapKeyToValue(type));
        }

        /// <summary>
        /// Indicates if the camera has a certain property.
        /// </summary>
        /// <param name="type">The property type (non-null).</param>
        /// <returns>true,  if the camera has a property.
        /// false, if the camera does not have a property.</returns>
        public bool HasProperty2<TImagingProperty>(ImagingPropertyType<TImagingProperty> type)
            where TImagingProperty : class, IImagingProperty
        {
            if (!ImagingPropertyTypeMap.Map.HasValueForKey(type))
                return false;
            return ProxyObject.hasProperty(ImagingPropertyTypeMap.Map.MapKeyToValue(type));
        }

        /// <summary>
        /// Gets the imaging property with the specified type.
        /// </summary>
        /// <param name="type">the imaging property type.</param>
        /// <returns>the actual imaging property with the specified type.
        /// May be null if the imaging property is not supported.</returns>
        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            // An unmapped type gives null before the native camera is asked, matching the
            // documented null for unsupported properties.
            if (!ImagingPropertyTypeMap.Map.HasValueForKey(type))
            {
                return null;
            }
            // The native result is dereferenced right away, so a native getProperty that returns
            // null for a mapped type would throw NullReferenceException here.
            IImagingPropertyProxy imagingPropertyProxy = ProxyObject.getProperty(ImagingPropertyTypeMap.Map.MapKeyToValue(type));
            // The concrete property is chosen from the type the native object reports, not from
            // the requested type; only CameraID and Orientation are wrapped, and every other
            // reported type gives null.
            switch (imagingPropertyProxy.getImagingPropertyType())
            {
                case ImagingPropertyTypeProxy.IPT_CameraID:
                    return new CameraIdProperty(IImagingPropertyProxy.getCameraImagePropertyCameraId(imagingPropertyProxy));
                case ImagingPropertyTypeProxy.IPT_Orientation:
                    return new OrientationProperty(IImagingPropertyProxy.getCameraImagePropertyOrientation(imagingPropertyProxy));
            }
            return null;
        }

        /// <summary>
        /// Gets the imaging property with the specified type.
        /// </summary>
        /// <typeparam name="TImagingProperty">the concrete imaging property</typeparam>
        /// <param name="type">the imaging property type.</param>
        /// <returns>the actual imaging property with the specified type.
        /// May be null if the imaging property is not supported.</returns>
        public TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type) where TImagingProperty : class, IImagingProperty
        {
            if (!ImagingPropertyTypeMap.Map.HasValueForKey(type))
            {
                return default(TImagingProperty);
            }
            IImagingPropertyProxy imagingPropertyProxy = ProxyObject.getProperty(ImagingPropertyTypeMap.Map.MapKeyToValue(type));
            switch (imagingPropertyProxy.getImagingPropertyType())
            {
                case ImagingPropertyTypeProxy.IPT_CameraID:
                    // "as" turns a type mismatch into null instead of an exception, so a caller
                    // that asks for the wrong TImagingProperty gets null, the same as an
                    // unsupported property.
                    return new CameraIdProperty(IImagingPropertyProxy.getCameraImagePropertyCameraId(imagingPropertyProxy)) as TImagingProperty;
                case ImagingPropertyTypeProxy.IPT_Orientation:
                    return new OrientationProperty(IImagingPropertyProxy.getCameraImagePropertyOrientation(imagingPropertyProxy)) as TImagingProperty;
            }
            return null;
        }

        /// <summary>
        /// Indicates if the camera has a certain capability. <para/>
        /// See <see cref="ICameraFeature"/> for information about capabilities.
        /// </summary>
        /// <param name="type">The capability type (non-null).</param>
        /// <returns>true,  if the camera has the capability.
        /// false, if the camera does not have the capability.</returns>
        public bool HasFeature(CameraFeatureType type)
        {
            return ProxyObject.hasFeature(CameraFeatureTypeMap.Map.MapKeyToValue(type));
        }

        /// <summary>
        /// Indicates if the camera has a certain capability. <para/>
        /// See <see cref="ICameraFeature"/> for information about capabilities.
        /// </summary>
        /// <param name="type">The capability type (non-null).</param>
        /// <returns>true,  if the camera has the capability.
        /// false, if the camera does not have the capability.</returns>
        public bool HasFeature2<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
            where TCameraFeature : class, ICameraFeature
        {
            // The generic type is passed to the non-generic overload, so both overloads share the
            // same mapping and the same answer.
            return HasFeature(type);
        }

        /// <summary>
        /// Per-instance cache of feature wrappers keyed by the common feature type; it holds only
        /// non-null wrappers and is never cleared in this class.
        /// </summary>
        private readonly IDictionary<CameraFeatureType, ICameraFeature> m_features = new Dictionary<CameraFeatureType, ICameraFeature>();

        /// <summary>
        /// Gets the camera feature with the specified capability type.
        /// </summary>
        /// <param name="type">the capability type.</param>
        /// <returns>the actual camera feature with the specified type.
        /// May be null if the capability is not supported.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.CameraFeatureType"/>
        public ICameraFeature GetFeature(CameraFeatureType type)
        {
            // Once a feature is cached it is served from m_features and the native camera is not
            // asked again, so callers get the same wrapper instance on every later call for that
            // type.
            if (m_features.ContainsKey(type))
            {
                return m_features[type];
            }
            // MapKeyToValue is called without a HasValueForKey guard, unlike the property lookups,
            // so a feature type missing from CameraFeatureTypeMap reaches the mapping table's own
            // handling for an unknown key.
            ICameraFeatureProxy cameraFeatureProxy = ProxyObject.getFeature(CameraFeatureTypeMap.Map.MapKeyToValue(type));
            ICameraFeature cameraFeature = null;
            if (cameraFeatureProxy == null)
            {
                return null;
            }

            // Only Video, Image and Panoramic are wrapped here; any other mapped type, such as
            // Focus, falls through with cameraFeature still null, so the method returns null even
            // when the native camera has that feature.
            if (type == CameraFeatureType.Video)
            {
                cameraFeature =  new CameraVideoFeature(m_proxySensor, ICameraFeatureProxy.getCameraFeatureVideo(cameraFeatureProxy));
            }
            else
                if (type == CameraFeatureType.Image)
                {
                    cameraFeature = new ImageCameraFeature(ICameraFeatureProxy.getCameraFeatureImage(cameraFeatureProxy));
                }
                else
                    if (type == CameraFeatureType.Panoramic)
                    {
                        cameraFeature = new PanoramaCameraFeature(m_proxySensor, ICameraFeatureProxy.getCameraFeaturePanorama(cameraFeatureProxy));
                    }
            // Only wrapped features are cached, so a type that yields null asks the native camera
            // again on every call instead of caching the miss.
            if (cameraFeature != null)
            {
                m_features[type] = cameraFeature;
            }
            return cameraFeature;
        }

        /// <summary>
        /// Gets the camera feature with the specified capability type.
        /// </summary>
        /// <typeparam name="TCameraFeature">the concrete capability feature</typeparam>
        /// <param name="type">the capability type.</param>
        /// <returns>the actual camera feature with the specified type.
        /// May be null if the capability is not supported.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.CameraFeatureType"/>
        public TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
            where TCameraFeature : class, ICameraFeature
        {
            // This is a direct cast rather than "as", so a feature whose wrapper is not a
            // TCameraFeature throws InvalidCastException here; a null from GetFeature passes
            // through as null.
            return (TCameraFeature)GetFeature(type);
        }

        /// <summary>
        /// Provides the capture parameter for the given proxy capture parameter.
        /// </summary>
        /// <param name="cp">Any proxy capture parameter.</param>
        /// <returns>The matching capture parameter.</returns>
        /// <see cref="ICaptureParameter"/>
        internal static ICaptureParameter CreateCaptureParameter(ICaptureParameterProxy cp)
        {
            switch (cp.getType())
            {
                case CaptureParameterTypeProxy.CPT_Brightness:
                    return new BrightnessCaptureParameter(cp);

                // CPT_Panoramic can be wrapped here but has no entry in CaptureParameterTypeMap,
                // so this direction accepts a type that the common-to-native table cannot look up.
                case CaptureParameterTypeProxy.CPT_Panoramic:
                    return new PanoramicCaptureParameter(cp);

                case CaptureParameterTypeProxy.CPT_PanoramaOverlap:
                    return new PanoramaOverlapParameter(cp);

                case CaptureParameterTypeProxy.CPT_FrameRateMaximum:
                    return new FrameRateMaximumParameter(cp);

                case CaptureParameterTypeProxy.CPT_OpticalZoom:
                    return new OpticalZoomParameter(cp);

                case CaptureParameterTypeProxy.CPT_Sharpness:
                    return new SharpnessParameter(cp);

                case CaptureParameterTypeProxy.CPT_VideoDigitalZoom:
                    return new VideoDigitalZoomParameter(cp);

                // The native video-resolution code gets the general ResolutionCaptureParameter
                // wrapper, while image resolution has its own ImageResolutionParameter.
                case CaptureParameterTypeProxy.CPT_VideoResolution:
                    return new ResolutionCaptureParameter(cp);

                case CaptureParameterTypeProxy.CPT_WhiteBalance:
                    return new WhiteBalanceCaptureParameter(cp);

                case CaptureParameterTypeProxy.CPT_VideoQuality:
                    return new VideoQualityParameter(cp);

                case CaptureParameterTypeProxy.CPT_ImageResolution:
                    return new ImageResolutionParameter(cp);

                case CaptureParameterTypeProxy.CPT_ImageFormat:
                    return new ImageFormatParameter(cp);
            }
            // Any native type without a case above, such as CPT_Frame, ends here with an exception
            // instead of a null result.
            throw new BrasatecException("captureParameterProxy is not supported", -1);
        }

        /// <summary>
        /// Provides the native camera object.
        /// </summary>
        /// <returns>Native System.Object camera.</returns>
        public ICameraProxy ProxyObject
        {
            get;
            private set;
        }

        public void UpdateFromProxy()
        {

        }
    }
}
