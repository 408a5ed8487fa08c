namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna
{
    using Brimeto.Brasatec.Interfaces.Gnss.Antenna;
    
    /// <summary>
    /// Represents an external antenna
    /// </summary>
    /// <remarks>
    /// Used for all types of external antennas like L1, L1+L2, N11 or gPhone-II antennas. 
    /// The exact type must be specified by the user.
    /// </remarks>
    public class AntennaExternal : IAntennaExternal
    {
        /// <summary>
        /// ID and SerialNumber are virtual with public setters, unlike AntennaInternal, so an
        /// external antenna can be changed after it is built.
        /// </summary>
        int id;
	    /// <summary>
	    /// Stays null unless a serial is given or set later.
	    /// </summary>
	    string serialNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="AntennaExternal"/> class. This Constructor shall not be used. 
        /// </summary>
        /// <remarks>Creates a new instance with unknown values</remarks>
        public AntennaExternal()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AntennaExternal"/> class.
        /// </summary>
        /// <param name="id">The id of the external antenna.</param>
        public AntennaExternal(int id)
        {
            // Goes through the virtual setter, so an override in a derived class already runs
            // during construction.
            ID = id;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AntennaExternal"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="serial">The serial number of the external antenna.</param>
        public AntennaExternal(int id, string serial)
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
            get { return AntennaType.External; }
        }

        /// <summary>
        /// Gets the id of the antenna.
        /// </summary>
        /// <value>The id of the antenna.</value>
        public virtual int ID
        {
            // With the parameterless constructor this returns 0, which cannot be told apart from a
            // real id of 0.
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Gets the serial number of the antenna.
        /// </summary>
        /// <value>The serial number of the antenna.</value>
        public virtual string SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
            }
        }
    }
}
