namespace Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// The settings of the NMEA output on a serial port.
    /// </summary>
    public interface INmeaSerialOutputSettings : INmeaOutputSettings
    {
        /// <summary>
        /// Gets or sets the NMEA baudrate
        /// Used for Serial NMEA configuration
        /// </summary>
        int Baudrate { get; set; }

        /// <summary>
        /// Gets or sets the NMÉA Parity
        /// Used for Serial NMEA configuration
        /// </summary>
        Parity Parity { get; set; }
    }
}
