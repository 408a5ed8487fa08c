using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// 	Containes a guided sequence of 6 steps to perform the autolock calibration
    /// </summary>
    public abstract class AutolockCalibration : CalibrationContainer
    {
        /// <summary>
        /// Steps 1 and 4 use the general ICalibrationStep type, unlike AutoFocusCalibration, which
        /// uses manual steps. There is no apply step after the result step.
        /// </summary>
        private ICalibrationStep _step1;
        private ICalibrationStepAutomatic _step2;
        private ICalibrationStepAutomatic _step3;
        private ICalibrationStep _step4;
        private ICalibrationStepAutomatic _step5;
        private ICalibrationStepResult _step6;

        /// <summary>
        /// 	Get the calibration type.
        /// </summary>
        public override CalibrationType Type
        {
            // The calibration type is fixed, so subclasses cannot change it.
            get { return CalibrationTypeTotalStation.Autolock; }
        }

        /// <summary>
        /// 	Aim to Target.
        /// </summary>
        public ICalibrationStep Step1AimToTarget
        {
            // Stays null until a derived class assigns it through the protected setter.
            get { return _step1; }
            protected set { _step1 = value; }
        }

        /// <summary>
        /// 	Measure on Face1.
        /// </summary>
        public ICalibrationStepAutomatic Step2MeasureOnFace1
        {
            get { return _step2; }
            protected set { _step2 = value; }
        }

        /// <summary>
        /// 	Change Face.
        /// </summary>
        public ICalibrationStepAutomatic Step3ChangeFace
        {
            get { return _step3; }
            protected set { _step3 = value; }
        }

        /// <summary>
        /// 	Aim to Target.
        /// </summary>
        public ICalibrationStep Step4AimToTarget
        {
            // Repeats step 1 on the other face, after step 3 changes face.
            get { return _step4; }
            protected set { _step4 = value; }
        }

        /// <summary>
        /// 	Measure on Face2.
        /// </summary>
        public ICalibrationStepAutomatic Step5MeasureOnFace2
        {
            get { return _step5; }
            protected set { _step5 = value; }
        }

        /// <summary>
        /// 	Show Results.
        /// </summary>
        public ICalibrationStepResult Step6Results
        {
            // The sequence ends here, with a result step and no separate apply step.
            get { return _step6; }
            protected set { _step6 = value; }
        }
    }
}
