#region

using System.Linq;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Calibration
{
    public partial class CalibrationRunner
    {
        /// <summary>
        /// Sets all steps of the runner back to state NotStarted.
        /// </summary>
        private void Reset()
        {
            foreach (var calibrationStep in steps.OfType<CalibrationStep>())
            {
                calibrationStep.Reset();
            }
        }
    }
}
