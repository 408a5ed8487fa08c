namespace Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// A port of the receiver that outputs NMEA messages. Each static field is one port.
    /// </summary>
    public class NmeaDevicePort
    {
        /// <summary>
        /// The first Bluetooth port.
        /// </summary>
        public static readonly NmeaDevicePort<INmeaBluetoothOutputSettings> BluetoothOne = new NmeaDevicePort<INmeaBluetoothOutputSettings>("BluetoothOne");

        /// <summary>
        /// The second Bluetooth port.
        /// </summary>
        public static readonly NmeaDevicePort<INmeaBluetoothOutputSettings> BluetoothTwo = new NmeaDevicePort<INmeaBluetoothOutputSettings>("BluetoothTwo");

        /// <summary>
        /// The third Bluetooth port.
        /// </summary>
        public static readonly NmeaDevicePort<INmeaBluetoothOutputSettings> BluetoothThree = new NmeaDevicePort<INmeaBluetoothOutputSettings>("BluetoothThree");

        /// <summary>
        /// The first serial port.
        /// </summary>
        public static readonly NmeaDevicePort<INmeaSerialOutputSettings> SerialOne = new NmeaDevicePort<INmeaSerialOutputSettings>("SerialOne");

        /// <summary>
        /// The second serial port.
        /// </summary>
        public static readonly NmeaDevicePort<INmeaSerialOutputSettings> SerialTwo = new NmeaDevicePort<INmeaSerialOutputSettings>("SerialTwo");

        /// <summary>
        /// The output to the controller as events.
        /// </summary>
        public static readonly NmeaDevicePort<INmeaOutputSettings> ControllerEvent = new NmeaDevicePort<INmeaOutputSettings>("ControllerEvent");

        /// <summary>
        /// The name of the key.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="NmeaDevicePort"/> class.
        /// </summary>
        /// <param name="name">The name of the key.</param>
        protected NmeaDevicePort(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the key.
        /// </summary>
        /// <returns>The name of the key.</returns>
        public override string ToString()
        {
            return this.name;
        }
    }
}
