namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// The state of the servo. The drivers name the two states in several ways; each other name
    /// is an alias of one of the two.
    /// </summary>
    public enum TurnToState
    {
        /// <summary>
        /// The sensor is not turning.
        /// </summary>
        Idle = 0,

        /// <summary>
        /// The sensor is turning.
        /// </summary>
        Turning = 1,

        /// <summary>Same as <see cref="Idle"/>.</summary>
        Stopped = Idle,

        /// <summary>Same as <see cref="Idle"/>.</summary>
        Finished = Idle,

        /// <summary>Same as <see cref="Idle"/>.</summary>
        Ready = Idle,

        /// <summary>Same as <see cref="Idle"/>.</summary>
        Success = Idle,

        /// <summary>Same as <see cref="Turning"/>.</summary>
        Started = Turning,

        /// <summary>Same as <see cref="Turning"/>.</summary>
        MoveToPoint = Turning,

        /// <summary>Same as <see cref="Turning"/>: the servo is busy.</summary>
        NotAvailable = Turning
    }
}
