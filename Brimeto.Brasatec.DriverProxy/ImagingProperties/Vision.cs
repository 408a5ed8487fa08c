/*
 * Wraps driver-side imaging property proxies and a brightness capture parameter proxy behind the
 * contract interfaces from Interfaces.Vision. Each property class passes its proxy to
 * ImagingPropertyBase, which keeps it as ProxyObject. Most classes also build an inner wrapper
 * from the proxy's contract property, obtained through a static getContractProperty call, and
 * forward their getters to that wrapper. MappingTable subclasses translate proxy enum values into
 * contract enum values. UpdateFromProxy is virtual: overrides call the base and then refresh their
 * inner wrapper, while classes without an override inherit the empty base version.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverCommon;
using LensType = Brimeto.Vce.Geometry.OpticLens.LensType;
using Interfaces = Brimeto.Brasatec.Interfaces;
using Common = Brimeto.Brasatec.DriverProxy.Common;

namespace ImagingProperties
{
    #region Imaging Property

    /// <summary>
    /// Common root for the imaging property wrappers. It holds the proxy passed in by the subclass
    /// constructor and reads the property's kind from that proxy when asked.
    /// </summary>
    internal abstract class ImagingPropertyBase : IImagingProperty, Common.Bridge.IProxyObjectHolder<IImagingPropertyProxy>
    {
        #region ImagingPropertyType

        /// <summary>
        /// Pairs each contract ImagingPropertyType with its proxy counterpart, one Add per type.
        /// The ImagingPropertyType getter below looks these pairs up in reverse, from proxy value
        /// to contract key, so a new property type needs its pair added here.
        /// </summary>
        internal class ImagingPropertyTypeMap : MappingTable<ImagingPropertyTypeMap, Interfaces.Vision.Property.ImagingPropertyType, ImagingPropertyTypeProxy>
        {
            /// <summary>
            /// Defines the contract to type mappings.
            /// </summary>
            protected override void Fill()
            {
                Add(ImagingPropertyType.SerialNumber, ImagingPropertyTypeProxy.IPT_SerialNumber);
                Add(ImagingPropertyType.Exposure, ImagingPropertyTypeProxy.IPT_Exposure);
                Add(ImagingPropertyType.JpegSettings, ImagingPropertyTypeProxy.IPT_JpegSettings);
                Add(ImagingPropertyType.Distortion, ImagingPropertyTypeProxy.IPT_Distortion);
                Add(ImagingPropertyType.Intrinsic, ImagingPropertyTypeProxy.IPT_Intrinsic);
                Add(ImagingPropertyType.Calibration, ImagingPropertyTypeProxy.IPT_Calibration);
                Add(ImagingPropertyType.Aperture, ImagingPropertyTypeProxy.IPT_Aperture);
                Add(ImagingPropertyType.TelescopeRelativeToInstrument, ImagingPropertyTypeProxy.IPT_TelescopeRelativeToInstrument);
                Add(ImagingPropertyType.CameraRelativeToTelescope, ImagingPropertyTypeProxy.IPT_CameraRelativeToTelescope);
                Add(ImagingPropertyType.Flip, ImagingPropertyTypeProxy.IPT_Flip);
                Add(ImagingPropertyType.CameraID, ImagingPropertyTypeProxy.IPT_CameraID);
                Add(ImagingPropertyType.DigitalZoomStep, ImagingPropertyTypeProxy.IPT_DigitalZoomStep);
                Add(ImagingPropertyType.IntrinsicImage, ImagingPropertyTypeProxy.IPT_IntrinsicImage);
                Add(ImagingPropertyType.SlopeDistance, ImagingPropertyTypeProxy.IPT_SlopeDistance);
                Add(ImagingPropertyType.Lens, ImagingPropertyTypeProxy.IPT_Lens);
                Add(ImagingPropertyType.Orientation, ImagingPropertyTypeProxy.IPT_Orientation);
                Add(ImagingPropertyType.CalibrationDate, ImagingPropertyTypeProxy.IPT_CalibrationDate);
                Add(ImagingPropertyType.OpticalZoomStep, ImagingPropertyTypeProxy.IPT_OpticalZoomStep);
                Add(ImagingPropertyType.EdmRelativeToTelescope, ImagingPropertyTypeProxy.IPT_EdmRelativeToTelescope);
                Add(ImagingPropertyType.ExposureCompensation, ImagingPropertyTypeProxy.IPT_ExposureCompensation);
                Add(ImagingPropertyType.WhiteBalance, ImagingPropertyTypeProxy.IPT_WhiteBalance);
                Add(ImagingPropertyType.CameraSpecs, ImagingPropertyTypeProxy.IPT_CameraSpecs);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only by the constructor; the private setter keeps subclasses and callers from
        /// replacing the proxy afterwards.
        /// </summary>
        public IImagingPropertyProxy ProxyObject
        {
            get;
            private set;
        }

        public Interfaces.Vision.Property.ImagingPropertyType ImagingPropertyType
        {
            // Asks the proxy on every read rather than caching. For example, a proxy answering
            // IPT_Exposure comes back as ImagingPropertyType.Exposure through the reverse lookup.
            get { return ImagingPropertyTypeMap.Map.MapValueToKey(ProxyObject.getImagingPropertyType()); }
        }
        #endregion

        #region Constructor

        protected ImagingPropertyBase(IImagingPropertyProxy proxy)
        {
            ProxyObject = proxy;
        }

        #endregion

        #region  Methods

        /// <summary>
        /// Empty in the base. Overrides call it first and then refresh their own inner wrapper.
        /// Classes that do not override it, such as the two extrinsic ones, refresh nothing when it
        /// is called.
        /// </summary>
        public virtual void UpdateFromProxy()
        {
            ;
        }
        #endregion
    }

    #endregion

    #region Spatial Imaging Properties

    /// <summary>
    /// Exposes the camera's pixel size through a CameraProperty built from the proxy's contract
    /// property.
    /// </summary>
    internal class CameraSpecsProperty : ImagingPropertyBase, IImagePropertyCameraSpecs
    {
        private CameraProperty cameraSpecsProperty;

        public CameraSpecsProperty(IImagePropertyCameraSpecsProxy proxy)
            : base(proxy)
        {
            // The static getContractProperty on the proxy interface turns the proxy into the
            // contract-side object that CameraProperty wraps.
            cameraSpecsProperty = new CameraProperty(IImagePropertyCameraSpecsProxy.getContractProperty(proxy));
        }

        #region IImagePropertyCameraSpecs Members

        public double PixelSize
        {
            // Returns what the inner wrapper currently holds; UpdateFromProxy below is what asks
            // that wrapper to refresh.
            get { return cameraSpecsProperty.PixelSize; }
        }

        #endregion

        #region Methods

        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            // The base call runs before the inner refresh, matching the order used by the other
            // overrides in this file.
            cameraSpecsProperty.UpdateFromProxy();
        }

        #endregion
    }

    /// <summary>
    /// Exposes the camera's position and rotation relative to the telescope by forwarding six
    /// getters to an ExtrinsicCameraRelativeToTelescopeProperty. It has no UpdateFromProxy
    /// override, so only the empty base version runs.
    /// </summary>
    internal class CameraRelativeToTelescopeProperty : ImagingPropertyBase, IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        private ExtrinsicCameraRelativeToTelescopeProperty extrinsicProperty;

        public CameraRelativeToTelescopeProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy proxy)
            : base(proxy)
        {
            extrinsicProperty = new ExtrinsicCameraRelativeToTelescopeProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy.getContractProperty(proxy));
        }

        #region IImagePropertyExtrinsicCameraRelativeToTelescope Members

        public double CameraPositionX
        {
            get { return extrinsicProperty.CameraPositionX; }
        }

        public double CameraPositionY
        {
            get { return extrinsicProperty.CameraPositionY; }
        }

        public double CameraPositionZ
        {
            get { return extrinsicProperty.CameraPositionZ; }
        }

        public double CameraRotationX
        {
            get { return extrinsicProperty.CameraRotationX; }
        }

        public double CameraRotationY
        {
            get { return extrinsicProperty.CameraRotationY; }
        }

        public double CameraRotationZ
        {
            get { return extrinsicProperty.CameraRotationZ; }
        }

        #endregion
    }

    /// <summary>
    /// Exposes the telescope's position and rotation relative to the instrument by forwarding six
    /// getters to an ExtrinsicTelescopeRelativeToInstrumentProperty. Like the camera-relative
    /// class, it keeps the empty base UpdateFromProxy.
    /// </summary>
    internal class TelescopeRelativeToInstrumentProperty : ImagingPropertyBase, IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        private ExtrinsicTelescopeRelativeToInstrumentProperty property;

        public TelescopeRelativeToInstrumentProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy proxy)
            : base(proxy)
        {
            property = new ExtrinsicTelescopeRelativeToInstrumentProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getContractProperty(proxy));
        }

        #region IImagePropertyExtrinsicTelescopeRelativeToInstrument Members

        public double PositionX
        {
            get { return property.PositionX; }
        }

        public double PositionY
        {
            get { return property.PositionY; }
        }

        public double PositionZ
        {
            get { return property.PositionZ; }
        }

        public double RotationX
        {
            get { return property.RotationX; }
        }

        public double RotationY
        {
            get { return property.RotationY; }
        }

        public double RotationZ
        {
            get { return property.RotationZ; }
        }

        #endregion
    }

    /// <summary>
    /// Imaging-property form of the intrinsic values: image size and principal distance and point,
    /// all in pixels. Every getter reads from the IntrinsicProperty wrapper built in the
    /// constructor.
    /// </summary>
    internal class IntrinsicProperty2 : ImagingPropertyBase, IImagePropertyIntrinsic
    {
        private IntrinsicProperty intrinsicProperty;
        public IntrinsicProperty2(IImagePropertyIntrinsicProxy proxy)
            : base(proxy)
        {
            intrinsicProperty = new IntrinsicProperty(IImagePropertyIntrinsicProxy.getContractProperty(proxy));
        }

        #region IImagePropertyIntrinsic Members

        public int WidthInPixel
        {
            get { return intrinsicProperty.WidthInPixel; }
        }

        public int HeightInPixel
        {
            get { return intrinsicProperty.HeightInPixel; }
        }

        public double PrincipalDistanceInPixel
        {
            get { return intrinsicProperty.PrincipalDistanceInPixel; }
        }

        public double PrincipalPointColumnInPixel
        {
            get { return intrinsicProperty.PrincipalPointColumnInPixel; }
        }

        public double PrincipalPointRowInPixel
        {
            get { return intrinsicProperty.PrincipalPointRowInPixel; }
        }

        #endregion


        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            // Refreshes the wrapped IntrinsicProperty after the base call.
            intrinsicProperty.UpdateFromProxy();
        }
    }

    /// <summary>
    /// Imaging-property form of the lens distortion model, with lens type, angular magnification,
    /// the symmetric 2nd to 8th order terms and the asymmetric row and column terms. All of them
    /// are forwarded to an IntrinsicDistortionProperty.
    /// </summary>
    internal class IntrinsicDistortionProperty2 : ImagingPropertyBase, IImagePropertyIntrinsicDistortion
    {
        IntrinsicDistortionProperty property;

        public IntrinsicDistortionProperty2(IImagePropertyIntrinsicDistortionProxy proxy)
            : base(proxy)
        {
            property = new IntrinsicDistortionProperty(IImagePropertyIntrinsicDistortionProxy.getContractProperty(proxy));
        }

        public LensType Lens
        {
            get { return property.Lens; }
        }

        public double AngularMagnification
        {
            get { return property.AngularMagnification; }
        }

        public double Symmetric2
        {
            get { return property.Symmetric2; }
        }

        public double Symmetric4
        {
            get { return property.Symmetric4; }
        }

        public double Symmetric6
        {
            get { return property.Symmetric6; }
        }

        public double Symmetric8
        {
            get { return property.Symmetric8; }
        }

        public double AsymmetricRow
        {
            get { return property.AsymmetricRow; }
        }

        public double AsymmetricCol
        {
            get { return property.AsymmetricCol; }
        }


        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            // Refreshes the wrapped distortion values after the base call.
            property.UpdateFromProxy();
        }
    }

    /// <summary>
    /// Imaging-property form of the intrinsic image: output width and height, plus the source
    /// rectangle's column, row, width and height in pixels. All of them are read through an
    /// ImageProperty wrapper.
    /// </summary>
    internal class IntrinsicImageProperty : ImagingPropertyBase, IImagePropertyIntrinsicImage
    {
        private ImageProperty property;
        public IntrinsicImageProperty(IImagePropertyIntrinsicImageProxy proxy)
            : base(proxy)
        {
            property = new ImageProperty(IImagePropertyIntrinsicImageProxy.getContractProperty(proxy));
        }

        #region IImagePropertyIntrinsicImage Members

        public int ImageWidth
        {
            get { return property.ImageWidth; }
        }

        public int ImageHeight
        {
            get { return property.ImageHeight; }
        }

        public int SourceColumnInPixel
        {
            get { return property.SourceColumnInPixel; }
        }

        public int SourceRowInPixel
        {
            get { return property.SourceRowInPixel; }
        }

        public int SourceWidthInPixel
        {
            get { return property.SourceWidthInPixel; }
        }

        public int SourceHeightInPixel
        {
            get { return property.SourceHeightInPixel; }
        }

        #endregion


        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            // Refreshes the wrapped image geometry after the base call.
            property.UpdateFromProxy();
        }
    }


    #endregion

    #region Vision Imaging Properties

    /// <summary>
    /// Reports the white balance mode. Unlike the other property classes, it reads straight from
    /// the proxy on each access instead of through an inner wrapper.
    /// </summary>
    internal class WhiteBalanceProperty : ImagingPropertyBase, IImagePropertyWhiteBalance
    {
        #region ImagePropertyType

        /// <summary>
        /// Pairs the five contract white balance modes with their proxy values. The getter below
        /// looks these pairs up in reverse, from proxy value to contract key.
        /// </summary>
        private class WhiteBalanceTypeMap : MappingTable<WhiteBalanceTypeMap, Interfaces.Vision.Image.WhiteBalanceType, WhiteBalanceTypeProxy>
        {
            /// <summary>
            /// Defines the contract to type mappings.
            /// </summary>
            protected override void Fill()
            {
                Add(Interfaces.Vision.Image.WhiteBalanceType.Automatic, WhiteBalanceTypeProxy.WBT_Automatic);
                Add(Interfaces.Vision.Image.WhiteBalanceType.Daylight, WhiteBalanceTypeProxy.WBT_Daylight);
                Add(Interfaces.Vision.Image.WhiteBalanceType.LightBulb, WhiteBalanceTypeProxy.WBT_LightBulb);
                Add(Interfaces.Vision.Image.WhiteBalanceType.Fluorescent, WhiteBalanceTypeProxy.WBT_Fluorescent);
                Add(Interfaces.Vision.Image.WhiteBalanceType.Neon, WhiteBalanceTypeProxy.WBT_Neon);
            }
        }

        #endregion

        /// <summary>
        /// Typed reference to the same proxy the base stores. It is needed because the base exposes
        /// the proxy only as IImagingPropertyProxy, which lacks getWhiteBalanceType.
        /// </summary>
        private readonly IImagePropertyWhiteBalanceProxy ImagePropertyWhiteBalanceProxy;

        public WhiteBalanceProperty(IImagePropertyWhiteBalanceProxy proxy)
            : base(proxy)
        {
            this.ImagePropertyWhiteBalanceProxy = proxy;
        }

        public Interfaces.Vision.Image.WhiteBalanceType WhiteBalanceType
        {
            // Reads the proxy's current value on every access. For example, WBT_Daylight maps back
            // to WhiteBalanceType.Daylight.
            get { return WhiteBalanceTypeMap.Map.MapValueToKey(ImagePropertyWhiteBalanceProxy.getWhiteBalanceType()); }
        }
    }

    #endregion

    #region CaptureParameter

    /// <summary>
    /// Brightness capture parameter that holds its proxy directly rather than deriving from
    /// ImagingPropertyBase. Every value is read from or written to the proxy at the moment of
    /// access.
    /// </summary>
    internal class BrightnessCaptureParameter : ICaptureParameterBrightness, Common.Bridge.IProxyObjectHolder<ICaptureParameterProxy>
    {
        private readonly ICaptureParameterProxy proxy;

        public BrightnessCaptureParameter(ICaptureParameterProxy proxy)
        {
            this.proxy = proxy;
        }

        #region ICaptureParameterBrightness Members

        /// <summary>
        /// The value is fixed, so it does not depend on what the proxy actually holds.
        /// </summary>
        public Interfaces.Vision.CaptureParameter.CaptureParameterType Type
        {
            get
            {
                // Always reports the brightness type, whatever the proxy holds.
                return CaptureParameterType.Brightness;
            }
        }

        public int MinBrightness
        {
            // Each access converts the generic proxy with the static
            // getCaptureParameterBrightness, so nothing is cached between reads. The same holds
            // for the maximum and the current value below.
            get { return ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).getMinBrightness(); }
        }

        public int MaxBrightness
        {
            get { return ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).getMaxBrightness(); }
        }

        public int Brightness
        {
            get
            {
                return ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).getBrightness();
            }
            set
            {
                // Writes through to the proxy at once. This class does no range check against
                // MinBrightness or MaxBrightness before passing the value on.
                ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).setBrightness(value);
            }
        }

        #endregion

        #region IProxyObjectHolder<ICaptureParameterProxy> Members

        /// <summary>
        /// Returns the proxy given to the constructor, which the brightness accessors above use for
        /// each read and write.
        /// </summary>
        public ICaptureParameterProxy ProxyObject
        {
            get { return proxy; }
        }

        #endregion

        #region  Methods

        /// <summary>
        /// Left empty because the class caches nothing; every getter already reads the proxy
        /// directly.
        /// </summary>
        public void UpdateFromProxy()
        {
        }
        #endregion
    }
    #endregion
}
