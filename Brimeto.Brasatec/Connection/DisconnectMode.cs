namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// How a sensor disconnects. Some modes have several names; each other name is an alias.
    /// </summary>
    public enum DisconnectMode
    {
        /// <summary>
        /// Disconnects and leaves the instrument on; the instrument is forgotten.
        /// </summary>
        Soft,

        /// <summary>
        /// Disconnects and switches the instrument off by software.
        /// </summary>
        InstrumentSoftwarePowerOff,

        /// <summary>
        /// Disconnects and puts the instrument in standby, from which the link can wake again.
        /// </summary>
        InstrumentStandby,

        /// <summary>
        /// Tears the whole connection down.
        /// </summary>
        Full,

        /// <summary>
        /// Disconnects cleanly and tears the instrument registration and links down.
        /// </summary>
        CleanDisconnect,

        /// <summary>
        /// Disconnects cleanly but keeps the registration, so that the next connect resumes.
        /// </summary>
        CleanDisconnectRestart,

        /// <summary>Same as <see cref="Soft"/>.</summary>
        Forget = Soft,

        /// <summary>Same as <see cref="InstrumentSoftwarePowerOff"/>.</summary>
        Power = InstrumentSoftwarePowerOff,

        /// <summary>Same as <see cref="InstrumentStandby"/>.</summary>
        Standby = InstrumentStandby
    }
}
