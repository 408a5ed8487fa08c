namespace Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// The settings of the NMEA output on one port.
    /// </summary>
    public interface INmeaOutputSettings
    {
        /// <summary>
        /// Gets or sets the NMEA device port.
        /// </summary>
        NmeaDevicePort DevicePort { get; set; }

        /// <summary>
        /// Gets or sets the GGA Output rate
        /// </summary>
        OutputRate GGAOutputRate { get; set; }

        /// <summary>
        /// Gets or sets the GST Output rate
        /// </summary>
        OutputRate GSTOutputRate { get; set; }

        /// <summary>
        /// Gets or sets the GSV Output rate
        /// </summary>
        OutputRate GSVOutputRate { get; set; }

        /// <summary>
        /// Gets or sets the RMC Output rate
        /// </summary>
        OutputRate RMCOutputRate { get; set; }

        /// <summary>
        /// Gets or sets the GGK Output rate
        /// </summary>
        OutputRate GGKOutputRate { get; set; }

        /// <summary>
        /// Gets or sets the VTG Output rate
        /// </summary>
        OutputRate VTGOutputRate { get; set; }

        /// <summary>
        /// Gets or sets the ZDA Output rate
        /// </summary>
        OutputRate ZDAOutputRate { get; set; }

        /// <summary>
        /// Gets or sets the GLL Output rate
        /// </summary>
        OutputRate GLLOutputRate { get; set; }

        /// <summary>
        /// Gets or sets the GNS Output rate
        /// </summary>
        OutputRate GNSOutputRate { get; set; }

        /// <summary>
        /// Gets or sets the GSA Output rate
        /// </summary>
        OutputRate GSAOutputRate { get; set; }
    }
}
