namespace Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// The state of the electronic bubble.
    /// </summary>
    public enum ElectronicBubbleState
    {
        /// <summary>
        /// The bubble is calibrated.
        /// </summary>
        Ok,

        /// <summary>
        /// The bubble needs a calibration.
        /// </summary>
        NeedsCalibration,

        /// <summary>
        /// The calibration has expired.
        /// </summary>
        CalibrationExpired,

        /// <summary>
        /// The bubble is off.
        /// </summary>
        OffWithLaserOn
    }
}
