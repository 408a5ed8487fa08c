namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// What the operator has to do in a manual calibration step.
    /// </summary>
    public enum ManualAction
    {
        /// <summary>
        /// Aim at the backsight target.
        /// </summary>
        Backsight,

        /// <summary>
        /// Confirm; the step may be skipped.
        /// </summary>
        SkipIfPossible,

        /// <summary>
        /// Adjust the focus.
        /// </summary>
        FocusAdjustment
    }
}
