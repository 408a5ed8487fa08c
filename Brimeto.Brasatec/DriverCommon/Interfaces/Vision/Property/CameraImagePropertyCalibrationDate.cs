/*
 * Wraps one calibration timestamp as an imaging property. The constructor sets the value through
 * the private setter, so it cannot change afterwards.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Implementation of the ImagePropertyCalibrationDate property
    /// which holds the date of a Camera Calibration
    /// </summary>
    public class CameraImagePropertyCalibrationDate : ICameraImagePropertyCalibrationDate
    {
        private DateTime _calibrationDate;

        public CameraImagePropertyCalibrationDate(DateTime calibrationDate)
        {
            CalibrationDate = calibrationDate;
        }

        /// <summary>
        /// This constant tag identifies the property as CalibrationDate to code that holds it
        /// through the general interface.
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CalibrationDate; }
        }

        public DateTime CalibrationDate
        {
            get
            {
                return _calibrationDate;
            }
            private set
            {
                _calibrationDate = value;
            }
        }
    }
}
