namespace Brimeto.Brasatec.Interfaces.Joystick
{
    /// <summary>
    /// The turning state of the joystick. Where drivers name the same state differently the
    /// other name is an alias.
    /// </summary>
    public enum TurningState
    {
        /// <summary>
        /// The sensor does not turn.
        /// </summary>
        Stopped = 0,

        /// <summary>
        /// The turn is being started.
        /// </summary>
        StartingUp = 1,

        /// <summary>
        /// The sensor turns.
        /// </summary>
        Turning = 2,

        /// <summary>
        /// The turn is being stopped.
        /// </summary>
        ShuttingDown = 3,

        /// <summary>Same as <see cref="Stopped"/>: no turn was started yet.</summary>
        Inactive = Stopped,

        /// <summary>Same as <see cref="Stopped"/>.</summary>
        InsideParked = Stopped,

        /// <summary>Same as <see cref="Turning"/>.</summary>
        RotateTo = Turning
    }
}
