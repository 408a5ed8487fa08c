namespace Brimeto.Brasatec.Interfaces.Tilt
{
    /// <summary>
    /// The state of the tilt sensor. Where drivers name the same state differently the other
    /// name is an alias.
    /// </summary>
    public enum TiltState
    {
        /// <summary>
        /// The tilt is within the compensation range.
        /// </summary>
        Ok = 0,

        /// <summary>
        /// The tilt is being checked.
        /// </summary>
        Checking = 1,

        /// <summary>
        /// The tilt is outside the compensation range.
        /// </summary>
        OutsideCompensationRange = 2,

        /// <summary>
        /// No tilt is available or applied.
        /// </summary>
        NoTilt = 3,

        /// <summary>
        /// The tilt sensor failed.
        /// </summary>
        Error = 4,

        /// <summary>
        /// The compensator is off.
        /// </summary>
        Off = 5,

        /// <summary>
        /// The compensator corrects the tilt in one axis.
        /// </summary>
        SingleAxis = 6,

        /// <summary>
        /// The compensator corrects the tilt in both axes.
        /// </summary>
        DualAxis = 7,

        /// <summary>
        /// The compensator chooses its mode.
        /// </summary>
        Automatic = 8,

        /// <summary>Same as <see cref="Ok"/>.</summary>
        Steady = Ok,

        /// <summary>Same as <see cref="OutsideCompensationRange"/>.</summary>
        OutOfRange = OutsideCompensationRange,

        /// <summary>Same as <see cref="NoTilt"/>.</summary>
        None = NoTilt,

        /// <summary>Same as <see cref="NoTilt"/>.</summary>
        Ignored = NoTilt,

        /// <summary>Same as <see cref="Error"/>.</summary>
        Failed = Error
    }
}
