namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.NMEA
{
    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput;

    /// <summary>
    /// Implementation of INmeaOutputSettings.
    /// </summary>
    public class OutputSettings : INmeaBluetoothOutputSettings, INmeaSerialOutputSettings
    {
        #region Fields
        /// <summary>
        /// The port is set only by the constructor or through the DevicePort setter.
        /// </summary>
        private NmeaDevicePort devicePort;
        /// <summary>
        /// Each sentence rate starts at the default value of the OutputRate enum until it is set.
        /// </summary>
        private OutputRate ggaOutputRate;
        private OutputRate gstOutputRate;
        private OutputRate gsvOutputRate;
        private OutputRate rmcOutputRate;
        private OutputRate ggkOutputRate;
        private OutputRate vtgOutputRate;
        private OutputRate zdaOutputRate;
        private OutputRate gllOutputRate;
        private OutputRate gnsOutputRate;
        private OutputRate gsaOutputRate;
        /// <summary>
        /// Baudrate and parity are used only for serial output and are ignored for Bluetooth.
        /// Baudrate starts at 0 and is not validated.
        /// </summary>
        private int baudrate;
        /// <summary>
        /// Parity starts at the default value of its enum.
        /// </summary>
        private Parity parity;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the NMEA device port.
        /// </summary>
        public virtual NmeaDevicePort DevicePort
        {
            // The members are virtual, so driver subclasses can intercept reads and writes.
            get { return this.devicePort; }
            set { this.devicePort = value; }
        }

        /// <summary>
        /// Gets or sets the GGA Output rate
        /// </summary>
        public virtual OutputRate GGAOutputRate
        {
            // Each sentence type has its own independent rate; setting one rate does not change
            // any other.
            get { return this.ggaOutputRate; }
            set { this.ggaOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the GST Output rate
        /// </summary>
        public virtual OutputRate GSTOutputRate
        {
            get { return this.gstOutputRate; }
            set { this.gstOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the GSV Output rate
        /// </summary>
        public virtual OutputRate GSVOutputRate
        {
            get { return this.gsvOutputRate; }
            set { this.gsvOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the RMC Output rate
        /// </summary>
        public virtual OutputRate RMCOutputRate
        {
            get { return this.rmcOutputRate; }
            set { this.rmcOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the GGK Output rate
        /// </summary>
        public virtual OutputRate GGKOutputRate
        {
            get { return this.ggkOutputRate; }
            set { this.ggkOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the VTG Output rate
        /// </summary>
        public virtual OutputRate VTGOutputRate
        {
            get { return this.vtgOutputRate; }
            set { this.vtgOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the ZDA Output rate
        /// </summary>
        public virtual OutputRate ZDAOutputRate
        {
            get { return this.zdaOutputRate; }
            set { this.zdaOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the GLL Output rate
        /// </summary>
        public virtual OutputRate GLLOutputRate
        {
            get { return this.gllOutputRate; }
            set { this.gllOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the GNS Output rate
        /// </summary>
        public virtual OutputRate GNSOutputRate
        {
            get { return this.gnsOutputRate; }
            set { this.gnsOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the GSA Output rate
        /// </summary>
        public virtual OutputRate GSAOutputRate
        {
            get { return this.gsaOutputRate; }
            set { this.gsaOutputRate = value; }
        }

        /// <summary>
        /// Gets or sets the NMEA baudrate
        /// Used for Serial NMEA configuration 
        /// </summary>
        public virtual int Baudrate
        {
            // Any int is accepted here, including 0 or a negative number.
            get { return this.baudrate; }
            set { this.baudrate = value; }
        }

        /// <summary>
        /// Gets or sets the NMÉA Parity
        /// Used for Serial NMEA configuration 
        /// </summary>
        public virtual Parity Parity
        {
            // Bluetooth consumers never read this value.
            get { return this.parity; }
            set { this.parity = value; }
        }
        #endregion
        /// <summary>
        /// Only the port is required at construction; every other setting keeps its default until
        /// assigned.
        /// </summary>
        public OutputSettings(NmeaDevicePort port)
        {
            // Assigns the field directly, which bypasses any override of the virtual DevicePort
            // setter.
            this.devicePort = port;
        }
    }
}
