namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// A satellite tracked by the receiver.
    /// </summary>
    public interface ISatellite
    {
        /// <summary>
        /// Gets the azimuth in radians.
        /// </summary>
        double Azimuth { get; }

        /// <summary>
        /// Gets the elevation in radians.
        /// </summary>
        double Elevation { get; }

        /// <summary>
        /// Gets a value indicating whether the satellite may be used.
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Gets the satellite number.
        /// </summary>
        int Number { get; }

        /// <summary>
        /// Gets the system of the satellite.
        /// </summary>
        SatelliteType SatelliteType { get; }

        /// <summary>
        /// Gets the letter of the satellite system.
        /// </summary>
        char SatelliteTypeChar { get; }

        /// <summary>
        /// Gets the signal-to-noise ratio on L1.
        /// </summary>
        double SNR1 { get; }

        /// <summary>
        /// Gets the signal-to-noise ratio on L2.
        /// </summary>
        double SNR2 { get; }

        /// <summary>
        /// Gets the signal-to-noise ratio on L2C.
        /// </summary>
        double SNR2C { get; }

        /// <summary>
        /// Gets the signal-to-noise ratio on L5.
        /// </summary>
        double SNR5 { get; }

        /// <summary>
        /// Gets a value indicating whether the satellite is used in the position.
        /// </summary>
        bool Used { get; }
    }
}
