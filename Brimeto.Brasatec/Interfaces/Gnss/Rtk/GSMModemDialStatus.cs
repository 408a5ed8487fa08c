namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The progress of the dial-in of a GSM modem.
    /// </summary>
    public enum GSMModemDialStatus
    {
        /// <summary>
        /// The dial-in is prepared.
        /// </summary>
        Prepare,

        /// <summary>
        /// The modem is initialized.
        /// </summary>
        Init,

        /// <summary>
        /// The PIN is checked.
        /// </summary>
        CheckPin,

        /// <summary>
        /// The network is checked.
        /// </summary>
        CheckNetwork,

        /// <summary>
        /// The modem dials.
        /// </summary>
        Dialing,

        /// <summary>
        /// The modem is connected.
        /// </summary>
        Connected,

        /// <summary>
        /// The modem hangs up.
        /// </summary>
        HangingUp
    }
}
