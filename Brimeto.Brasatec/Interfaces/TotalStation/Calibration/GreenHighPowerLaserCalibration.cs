using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The container for the automated green high power laser calibration and its calibration step.
    /// </summary>
    public abstract class GreenHighPowerLaserCalibration
        : CalibrationContainer
    {
        /// <summary>
        /// The steps run in the order of their numbers. Tilt is calibrated and the laser
        /// calibration initiated before any aiming. After that, each manual aim step is followed by
        /// an automatic measurement. The red laser is measured on face 1, then the green laser on
        /// face 2 and again on face 1. Face changes happen in steps 5 and 8, so reordering the
        /// steps would measure on the wrong face.
        /// </summary>
        private ICalibrationStepAutomatic mStep01CalibrateTilt;
        private ICalibrationStepAutomatic mStep02Initiate;
        /// <summary>
        /// In the manual steps the user sights the target. The automatic steps that follow rely on
        /// that aim.
        /// </summary>
        private ICalibrationStepManual mStep03AimToTarget;
        /// <summary>
        /// The red laser measurement on face 1 comes before the first face change.
        /// </summary>
        private ICalibrationStepAutomatic mStep04MeasureRedLaserOnFace1;
        private ICalibrationStepAutomatic mStep05ChangeToFace2;
        private ICalibrationStepManual mStep06AimToTarget;
        /// <summary>
        /// The green laser is measured on both faces, so the steps from 5 to 10 must keep the face
        /// changes between its two measurements.
        /// </summary>
        private ICalibrationStepAutomatic mStep07MeasureGreenLaserOnFace2;
        private ICalibrationStepAutomatic mStep08ChangeToFace1;
        private ICalibrationStepManual mStep09AimToTarget;
        private ICalibrationStepAutomatic mStep10MeasureGreenLaserOnFace1;
        /// <summary>
        /// The result step is last, after all measurements have been taken.
        /// </summary>
        private ICalibrationStepResult mStep11Results;

        #region Properties
        /// <summary>
        /// Gets the required type for the calibration container.
        /// </summary>
        public override CalibrationType Type
        {
            // This must return the GreenHighPowerLaser entry so that it matches the type registry.
            get { return CalibrationTypeTotalStation.GreenHighPowerLaser; }
        }

        /// <summary>
        /// Gets or sets the first calibration step that's calibration the tilt.
        /// </summary>
        public ICalibrationStepAutomatic Step01CalibrateTilt
        {
            get { return mStep01CalibrateTilt; }
            // Only derived containers may assign steps, which keeps the sequence fixed once it is
            // built.
            protected set { mStep01CalibrateTilt = value; }
        }

        /// <summary>
        /// Gets or sets the second calibration step that's initiating the green high power laser calibration.
        /// </summary>
        public ICalibrationStepAutomatic Step02Initiate
        {
            get { return mStep02Initiate; }
            protected set { mStep02Initiate = value; }
        }

        /// <summary>
        /// Gets or sets the third calibration step where the total station asks the user to aim at a target. 
        /// </summary>
        public ICalibrationStepManual Step03AimToTarget
        {
            get { return mStep03AimToTarget; }
            protected set { mStep03AimToTarget = value; }
        }

        /// <summary>
        /// Gets or sets the fourth calibration step where the total station aims at the fixated target and measures the red laser on face 1.
        /// </summary>
        public ICalibrationStepAutomatic Step04MeasureRedLaserOnFace1
        {
            get { return mStep04MeasureRedLaserOnFace1; }
            protected set { mStep04MeasureRedLaserOnFace1 = value; }
        }

        /// <summary>
        /// Gets or sets the fifth calibration step where the total station changes to face 2.
        /// </summary>
        public ICalibrationStepAutomatic Step05ChangeToFace2
        {
            get { return mStep05ChangeToFace2; }
            protected set { mStep05ChangeToFace2 = value; }
        }

        /// <summary>
        /// Gets or sets the sixth calibration step where the total station asks the user to aim at the fixated target.
        /// </summary>
        public ICalibrationStepManual Step06AimToTarget
        {
            get { return mStep06AimToTarget; }
            protected set { mStep06AimToTarget = value; }
        }

        /// <summary>
        /// Gets or sets the seventh calibration step where the total station aims at the fixated target and measures the green laser on face 2.
        /// </summary>
        public ICalibrationStepAutomatic Step07MeasureGreenLaserOnFace2
        {
            get { return mStep07MeasureGreenLaserOnFace2; }
            protected set { mStep07MeasureGreenLaserOnFace2 = value; }
        }

        /// <summary>
        /// Gets or sets the eigth calibration step where the total station changes to face 1.
        /// </summary>
        public ICalibrationStepAutomatic Step08ChangeToFace1
        {
            get { return mStep08ChangeToFace1; }
            protected set { mStep08ChangeToFace1 = value; }
        }

        /// <summary>
        /// Gets or sets the ninth calibration step where the total station asks the user to aim at the fixated target.
        /// </summary>
        public ICalibrationStepManual Step09AimToTarget
        {
            get { return mStep09AimToTarget; }
            protected set { mStep09AimToTarget = value; }
        }

        /// <summary>
        /// Gets or sets the tenth calibration step where the total station aims at the target and measures the green laser on face 1.
        /// </summary>
        public ICalibrationStepAutomatic Step10MeasureGreenLaserOnFace1
        {
            get { return mStep10MeasureGreenLaserOnFace1; }
            protected set { mStep10MeasureGreenLaserOnFace1 = value; }
        }

        /// <summary>
        /// Gets or sets the eleventh calibration step where it displays the results of the green high power laser calibration.
        /// </summary>
        public ICalibrationStepResult Step11Results
        {
            get { return mStep11Results; }
            protected set { mStep11Results = value; }
        }
        #endregion
    }
}
