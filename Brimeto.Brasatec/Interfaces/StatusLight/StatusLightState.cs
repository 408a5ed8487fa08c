namespace Brimeto.Brasatec.Interfaces.StatusLight
{
    /// <summary>
    /// The state of a light. Where drivers name the same state differently the other name is an
    /// alias.
    /// </summary>
    public enum StatusLightState
    {
        /// <summary>
        /// The light is off.
        /// </summary>
        Off = 0,

        /// <summary>
        /// The light is on.
        /// </summary>
        On = 1,

        /// <summary>
        /// The light blinks.
        /// </summary>
        Blink = 2,

        /// <summary>
        /// The light blinks slowly.
        /// </summary>
        Slow = 3,

        /// <summary>
        /// The light blinks fast.
        /// </summary>
        Fast = 4,

        /// <summary>
        /// The light blinks fast while the target is locked.
        /// </summary>
        FastIfLocked = 5,

        /// <summary>
        /// The light is on while the target is locked.
        /// </summary>
        OnIfLocked = 6,

        /// <summary>
        /// The light is on while the target is not locked.
        /// </summary>
        OnIfUnLocked = 7,

        /// <summary>
        /// The light runs (a running light).
        /// </summary>
        Running = 8,

        /// <summary>Same as <see cref="On"/>.</summary>
        OnSteady = On,

        /// <summary>Same as <see cref="Blink"/>.</summary>
        Flashing = Blink
    }
}
