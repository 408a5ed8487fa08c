#region

using Brimeto.Brasatec.Interfaces.Calibration;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Calibration
{
    /// <summary>
    /// This parameter decides whether to ignore the recalibration warning.
    /// </summary>
    public class CalibrationParameterIgnoreWarning : ICalibrationParameterIgnoreWarning
    {
        /// <summary>
        /// Backing field for Ignore, so subclasses that override Ignore can still start from the
        /// constructor value.
        /// </summary>
        private bool ignore;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationParameterIgnoreWarning"/> class.
        /// </summary>
        /// <param name="ignore">
        /// Value for ignore.
        /// </param>
        public CalibrationParameterIgnoreWarning(bool ignore)
        {
            // The constructor takes the initial value; it can still be changed later through
            // Ignore.
            this.ignore = ignore;
        }

        /// <summary>
        /// Gets the calibration parameter type.
        /// </summary>
        public CalibrationParameterType Type
        {
            get { return CalibrationParameterType.IgnoreWarning; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the warning should be ignored. When <code>true</code>
        /// the warning is ignored; otherwise, <code>false</code> the warning is not ignored.    
        /// </summary>
        public virtual bool Ignore
        {
            get { return ignore; }
            set { ignore = value; }
        }
    }
}
