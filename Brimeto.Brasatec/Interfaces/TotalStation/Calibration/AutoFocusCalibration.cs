using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// 	Containes a guided sequence of 7 steps to perform the auto focus calibration.
    /// </summary>
    public abstract class AutoFocusCalibration : CalibrationContainer
    {
        /// <summary>
        /// The field types fix each step's kind: manual steps 1 and 4, result step 6, and automatic
        /// steps 2, 3, 5 and 7. Derived classes fill them in through the protected setters.
        /// </summary>
        private ICalibrationStepManual _step1;
        private ICalibrationStepAutomatic _step2;
        private ICalibrationStepAutomatic _step3;
        private ICalibrationStepManual _step4;
        private ICalibrationStepAutomatic _step5;
        private ICalibrationStepResult _step6;
        private ICalibrationStepAutomatic _step7;

        /// <summary>
        /// 	Get the calibration type.
        /// </summary>
        public override CalibrationType Type
        {
            // Returns a fixed type for every derived class, so subclasses cannot report another
            // calibration type.
            get { return CalibrationTypeTotalStation.AutoFocus; }
        }

        /// <summary>
        /// 	Adjust Focus.
        /// </summary>
        public ICalibrationStepManual Step1AdjustFocus
        {
            // Stays null until a derived class assigns it.
            get { return _step1; }
            protected set { _step1 = value; }
        }

        /// <summary>
        /// 	Measure AF Value.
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
        /// 	Adjust Focus.
        /// </summary>
        public ICalibrationStepManual Step4AdjustFocus
        {
            // Mirrors steps 1 and 2 on the other face after step 3 changes face. Derived classes
            // are expected to assign these steps in that order.
            get { return _step4; }
            protected set { _step4 = value; }
        }

        /// <summary>
        /// 	Measure AF Value.
        /// </summary>
        public ICalibrationStepAutomatic Step5MeasureOnFace2
        {
            get { return _step5; }
            protected set { _step5 = value; }
        }

        /// <summary>
        /// 	Show Result.
        /// </summary>
        public ICalibrationStepResult Step6Result
        {
            get { return _step6; }
            protected set { _step6 = value; }
        }

        /// <summary>
        /// 	Apply results.
        /// </summary>
        public ICalibrationStepAutomatic Step7ApplyResults
        {
            // The last step is automatic and comes after the result step 6.
            get { return _step7; }
            protected set { _step7 = value; }
        }
    }
}
