namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The type of a correction data source. The values follow the receiver numbering.
    /// </summary>
    public enum CorrectionDataSourceType
    {
        /// <summary>
        /// An NTRIP caster.
        /// </summary>
        NTRIP = 0,

        /// <summary>
        /// A dial-in connection of the internal modem.
        /// </summary>
        GSMInternal = 1,

        /// <summary>
        /// A dial-in connection of an external modem.
        /// </summary>
        GSM = 2,

        /// <summary>
        /// A rover that receives corrections by radio.
        /// </summary>
        RadioRover = 3,

        /// <summary>
        /// A base that sends corrections by radio.
        /// </summary>
        RadioBase = 4,

        /// <summary>
        /// A rover that receives corrections over Bluetooth.
        /// </summary>
        BluetoothRover = 5,

        /// <summary>
        /// A base that sends corrections over Bluetooth.
        /// </summary>
        BluetoothBase = 6,

        /// <summary>
        /// RTX corrections from satellites.
        /// </summary>
        RtxViaSatellite = 7,

        /// <summary>
        /// An NTRIP caster with a virtual reference station.
        /// </summary>
        NTRIPWithVRSPosition = 8,

        /// <summary>
        /// SBAS corrections.
        /// </summary>
        SBAS = 9,

        /// <summary>
        /// A direct IP connection to a base.
        /// </summary>
        DirectIPClient = 10,

        /// <summary>
        /// A base that sends corrections over direct IP.
        /// </summary>
        DirectIPBase = 11,

        /// <summary>
        /// RTX corrections over IP.
        /// </summary>
        RtxViaIp = 12,

        /// <summary>
        /// The Brimeto Hub correction service.
        /// </summary>
        BrimetoHub = 13
    }
}
