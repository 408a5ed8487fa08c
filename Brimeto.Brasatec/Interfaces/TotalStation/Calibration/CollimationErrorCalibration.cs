using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The container for the manual collimation error calibration and its calibration step.
    /// </summary>
    public abstract class CollimationErrorCalibration
        : CalibrationContainer
    {
        /// <summary>
        /// There is a single manual step, a face-changing measure loop, followed by the result
        /// step.
        /// </summary>
        private ICalibrationStepManual mStep1MeasureLoop;
        private ICalibrationStepResult mStep2Results;



        #region Properties
        /// <summary>
        /// Gets the required type for the calibration container.
        /// </summary>
        public override CalibrationType Type
        {
            // This must return the CollimationError entry so that it matches the type registry.
            get { return CalibrationTypeTotalStation.CollimationError; }
        }

        /// <summary>
        /// Gets or sets the measure loop steps.
        /// The total station asks the user to fixate a target and perform measurements by changing the instrument's face.
        /// </summary>
        public ICalibrationStepManual Step1MeasureLoop
        {
            get { return mStep1MeasureLoop; }
            // Only derived containers may set this step.
            protected set { mStep1MeasureLoop = value; }
        }

        /// <summary>
        /// Gets or sets the result of the collimation error calibration.
        /// Check the <see cref="Corrections.ICollimationError"/> for the collimation errors value.
        /// </summary>
        public ICalibrationStepResult Step2Results
        {
            // The collimation error values are read through ICollimationError, not from this step.
            get { return mStep2Results; }
            protected set { mStep2Results = value; }
        }
        #endregion
    }
}
