/*
 * Carries a pair of calibration angles, horizontal and vertical. Both are set once in the
 * constructor and are read-only afterwards, since both setters are private.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Implementation of the ImagePropertyCalibration property
    /// which holds the calibration values for the horizontal and the vertical angle
    /// </summary>
    public class CameraImagePropertyCalibration : ICameraImagePropertyCalibration
    {
        private double _horizontalAngle;
        private double _verticalAngle;

        /// <summary>
        /// ha becomes HorizontalAngle and va becomes VerticalAngle. Both are stored unchanged, with
        /// no range check.
        /// </summary>
        public CameraImagePropertyCalibration(double ha, double va)
        {
            HorizontalAngle = ha;
            VerticalAngle = va;
        }
        public double HorizontalAngle
        {
            get
            {
                return _horizontalAngle;
            }
            private set
            {
                _horizontalAngle = value;
            }
        }
        public double VerticalAngle
        {
            get
            {
                return _verticalAngle;
            }
            private set
            {
                _verticalAngle = value;
            }
        }

        /// <summary>
        /// This constant tag lets code holding an imaging property through its general interface
        /// identify it as Calibration.
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Calibration; }
        }
    }
}
