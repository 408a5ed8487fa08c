using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// A satellite tracked by the receiver.
    /// </summary>
    public class Satellite : ISatellite
    {
        /// <summary>
        /// Gets or sets the azimuth in radians.
        /// </summary>
        public double Azimuth { get; set; }

        /// <summary>
        /// Gets or sets the elevation in radians.
        /// </summary>
        public double Elevation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the satellite may be used.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the satellite number.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Gets or sets the system of the satellite.
        /// </summary>
        public SatelliteType SatelliteType { get; set; }

        /// <summary>
        /// Gets or sets the letter of the satellite system.
        /// </summary>
        public char SatelliteTypeChar { get; set; }

        /// <summary>
        /// Gets or sets the signal-to-noise ratio on L1.
        /// </summary>
        public double SNR1 { get; set; }

        /// <summary>
        /// Gets or sets the signal-to-noise ratio on L2.
        /// </summary>
        public double SNR2 { get; set; }

        /// <summary>
        /// Gets or sets the signal-to-noise ratio on L2C.
        /// </summary>
        public double SNR2C { get; set; }

        /// <summary>
        /// Gets or sets the signal-to-noise ratio on L5.
        /// </summary>
        public double SNR5 { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the satellite is used in the position.
        /// </summary>
        public bool Used { get; set; }
    }
}
