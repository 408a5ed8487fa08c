#region

using Brimeto.Brasatec.Interfaces.Calibration;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Calibration
{
    /// <summary>
    /// Calibration parameter to specify the valid hours of the next calibration (in hours).
    /// </summary>
    public class CalibrationParameterValidityPeriod : ICalibrationParameterValidityPeriod
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationParameterValidityPeriod"/> class.
        /// </summary>
        /// <param name="defaultHours">
        /// Valid hours
        /// </param>
        public CalibrationParameterValidityPeriod(int defaultHours)
        {
            // Any int is accepted here, including zero or a negative number; no range check is
            // done.
            this.Hours = defaultHours;
        }

        /// <summary>
        /// Gets the calibration parameter type.
        /// </summary>
        public CalibrationParameterType Type
        {
            get
            {
                return CalibrationParameterType.ValidityPeriod;
            }
        }

        private int hours;

        /// <summary>
        /// Gets or sets the hours of validity for the current calibration.
        /// </summary>
        public int Hours
        {
            get { return hours; }
            set { hours = value; }
        }
    }
}
