namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// The state of an external power supply.
    /// </summary>
    public enum ExternalPowerState
    {
        /// <summary>
        /// The state is not known.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The external power is connected and in order.
        /// </summary>
        Ok = 1,

        /// <summary>
        /// The external power is critical.
        /// </summary>
        Critical = 2,

        /// <summary>
        /// No external power is connected.
        /// </summary>
        Disconnected = 3,

        /// <summary>Same as <see cref="Ok"/>.</summary>
        Connected = Ok,

        /// <summary>Same as <see cref="Ok"/>.</summary>
        Available = Ok
    }
}
