namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna
{
    using Brimeto.Brasatec.Interfaces.Gnss.Antenna;

    /// <summary>
    /// Represents an internal antenna
    /// </summary>
    public class AntennaInternal : IAntennaInternal
    {
        /// <summary>
        /// Immutable after construction: both setters are private.
        /// </summary>
        int id;
	    string serialNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="AntennaInternal"/> class.
        /// </summary>
        /// <param name="id">The id of the internal antenna.</param>
        public AntennaInternal(int id)
        {
            // SerialNumber stays null with this constructor.
            ID = id;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AntennaInternal"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="serial">The serial number of the internal antenna.</param>
        public AntennaInternal(int id, string serial)
        {
            ID = id;
            SerialNumber = serial;
        }

        /// <summary>
        /// Gets the type of the antenna.
        /// </summary>
        /// <value>The type of the antenna.</value>
        public AntennaType Type
        {
            // Constant type, so a caller can tell an internal antenna from an external one without
            // testing the runtime type.
            get { return AntennaType.Internal; }
        }

        /// <summary>
        /// Gets the id of the antenna.
        /// </summary>
        /// <value>The id of the antenna.</value>
        public int ID
        {
            get
            {
                return id;
            }
            private set
            {
                id = value;
            }
        }

        /// <summary>
        /// Gets the serial number of the antenna.
        /// </summary>
        /// <value>The serial number of the antenna.</value>
        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
            private set
            {
                serialNumber = value;
            }
        }
    }
}
