/*
 * Base for the driver's imaging cameras: it keeps the owning sensor, a single image feature and a
 * mutable list of imaging properties. The constructor seeds the list with the camera id the
 * instrument reports for this camera. LoadCalibration swaps in a calibration property built from
 * the camera angles read from the instrument. Properties hands out that same list, so callers see
 * later changes to it.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Camera;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property;

using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

#endregion

namespace App.Variables
{
    internal abstract class ImagingCameraBase : CameraBase
    {
        protected readonly XnpCameraSensor parentSensor;
       
        public readonly ICameraFeatureImage FeatureImage;

        public abstract IEnumerable<Resolution> SupportedResolutions { get; }

        protected readonly IList<IImagingProperty> imagingProperties = new List<IImagingProperty>();


        protected ImagingCameraBase(XnpCameraSensor instrument, CameraInformation cameraInformation)
             : base(cameraInformation)
        {
            parentSensor = instrument;
            imagingProperties.Add(new CameraImagePropertyCameraId((byte)parentSensor.Instrument.ToCameraId(cameraInformation)));

            FeatureImage = new CameraImageSource(instrument, this);
        }

        public override IEnumerable<IImagingProperty> Properties
        {
            get { return imagingProperties; }
        }

        protected override IEnumerable<ICameraFeature> Features
        {
            get
            {
                yield return FeatureImage;
            }
        }

        public void LoadCalibration()
        {
            double nParallaxX = 0.0;
            double nParallaxY = 0.0;

            try
            {
                // A BrasatecException here is swallowed, so a calibration entry is still added
                // below, holding the 0.0 defaults unless the call wrote the values first.
                parentSensor.Instrument.GetCameraAngles(this.CameraInfo, out nParallaxX, out nParallaxY);
            }
            catch (Brimeto.Brasatec.BrasatecException )
            {
            }
            // The loop iterates a copy so entries can be removed from the list during it. Removing
            // every calibration entry before adding one leaves exactly one after each call.
            foreach (var property in imagingProperties.ToList())
            {
                if (property.ImagingPropertyType == ImagingPropertyType.Calibration)
                {
                    imagingProperties.Remove(property);
                }
            }
            imagingProperties.Add(new CameraImagePropertyCalibration(nParallaxX, nParallaxY));
        }
    }
}
