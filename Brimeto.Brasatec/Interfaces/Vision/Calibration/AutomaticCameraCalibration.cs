/*
 * Base for a four-step automatic camera calibration that reports itself under the shared
 * AutomaticCamera key, whatever the subclass.
 */
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
	public abstract class AutomaticCameraCalibration : CalibrationContainer
	{
		public override CalibrationType Type
		{
			get { return CalibrationTypeVision.AutomaticCamera; }
		}

		/// <summary>
		/// Subclasses assign the steps, and the names give the order: aim manually, measure, show
		/// the result, then apply it.
		/// </summary>
		public ICalibrationStepManual Step1AimToTarget { get; protected set; }
		public ICalibrationStepAutomatic Step2Measure { get; protected set; }
		public ICalibrationStepResult Step3Result { get; protected set; }
		public ICalibrationStepAutomatic Step4ApplyResults { get; protected set; }
	}
}
