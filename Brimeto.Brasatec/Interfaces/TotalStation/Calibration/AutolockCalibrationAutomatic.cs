using System;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.InstrumentAccuracies;


namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The container for the automated auto lock calibration and its calibration steps.
    /// </summary>
    public abstract class AutolockCalibrationAutomatic
        : CalibrationContainer
    {

        /// <summary>
        /// The steps run in the order of their numbers. The instrument has to be aimed at the
        /// target before the automatic autolock step can run, and the result step comes last.
        /// </summary>
        private ICalibrationStep mStep1AimToTarget;
        private ICalibrationStepAutomatic mStep2AutlockCalibration;
        private ICalibrationStepResult mStep3Results;

        #region Properties
        /// <summary>
        /// Gets the required type for the calibration container.
        /// </summary>
        public override CalibrationType Type
        {
            // This must return the AutolockAutomatic entry so that a container can be matched to
            // its calibration type. Returning another entry would pair it with the wrong container
            // class.
            get { return CalibrationTypeTotalStation.AutolockAutomatic; }
        }

        /// <summary>
        /// Gets or sets the first calibration step, which the total station instrument aims at the target.
        /// </summary>
        public ICalibrationStep Step1AimToTarget
        {
            get { return mStep1AimToTarget; }
            // Only derived containers may assign steps. Callers can read them but never replace
            // them.
            protected set { mStep1AimToTarget = value; }
        }

        /// <summary>
        /// Gets or sets the second and last calibration step that's performing the autolock automatic.
        /// </summary>
        public ICalibrationStepAutomatic Step2AutlockCalibration
        {
            get { return mStep2AutlockCalibration; }
            protected set { mStep2AutlockCalibration = value; }
        }

        /// <summary>
        /// Gets or sets the results of the auto lock calibration.
        /// </summary>
        public ICalibrationStepResult Step3Results
        {
            get { return mStep3Results; }
            protected set { mStep3Results = value; }
        }
        #endregion
    }
}
