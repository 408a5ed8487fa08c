/*
 * Base for a seven-step camera calibration that measures on two faces and reports itself under the
 * Camera key.
 */
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
	public abstract class CameraCalibration : CalibrationContainer
	{
		/// <summary>
		/// Returns the shared static key, so every subclass reports the same calibration type.
		/// </summary>
		public override CalibrationType Type
		{
			get { return CalibrationTypeVision.Camera; }
		}

		/// <summary>
		/// Subclasses assign the steps; a manual aiming step comes before each measurement, and the
		/// face change sits between the two measure steps.
		/// </summary>
		public ICalibrationStepManual Step1AimToTarget { get; protected set; }
		public ICalibrationStepAutomatic Step2MeasureOnFace1 { get; protected set; }
		public ICalibrationStepAutomatic Step3ChangeFace { get; protected set; }
		public ICalibrationStepManual Step4AimToTarget { get; protected set; }
		public ICalibrationStepAutomatic Step5MeasureOnFace2 { get; protected set; }
		public ICalibrationStepResult Step6Result { get; protected set; }
		public ICalibrationStepAutomatic Step7ApplyResults { get; protected set; }
	}
}
