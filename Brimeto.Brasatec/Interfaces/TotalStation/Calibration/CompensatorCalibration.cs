using System;
using Brimeto.Brasatec.Interfaces.Calibration;


namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The container for the automated compensator calibration and its calibration step. 
    /// </summary>
    public abstract class CompensatorCalibration
        : CalibrationContainer
    {
        /// <summary>
        /// This container has only one automatic step and no result step.
        /// </summary>
        private ICalibrationStepAutomatic mStep1Calibrate;

        #region Properties
        /// <summary>
        /// Gets the required type for the calibration container.
        /// </summary>
        public override CalibrationType Type
        {
            // This must return the Compensator entry so that it matches the type registry.
            get { return CalibrationTypeTotalStation.Compensator; }
        }

        /// <summary>
        /// Gets or sets the calibration step for the compensator.
        /// </summary>
        public ICalibrationStepAutomatic Step1Calibrate
        {
            get { return mStep1Calibrate; }
            protected set { mStep1Calibrate = value; }
        }
        #endregion
    }
}
