namespace Brimeto.Core.SupervisorDiagnostic
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;


    /// <summary>
    ///     Device test mode. 
    /// </summary>
    [Data]
    internal class TestModeInfo : DeviceValueType
    {
        #region Fields
        /// <summary>
        /// Record for a device's test mode: device type, serial number and mode, streamed in that
        /// order.
        /// </summary>
        private TU8 _deviceType;

        private TU32 _deviceSerial;

        private TU32 _testMode;
        #endregion

        #region const
        /// <summary>
        /// Must stay equal to the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 0xFE04;
        #endregion
        #region Default Constructor
        public TestModeInfo()
        {
            _deviceType = new TU8();
            _deviceSerial = new TU32();
            _testMode = new TU32();
        }
        #endregion
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="TestModeInfo"/> class.
        /// </summary>
        /// <param name="deviceType">
        ///     The device type <see cref="TU8"/> value. 
        /// </param>
        /// <param name="deviceSerial">
        ///     The device serial number <see cref="Brimeto.Types.TU32"/> value. 
        /// </param>
        /// <param name="testMode"> The testMode <see cref="Brimeto.Types.TU32"/> value </param>
        public TestModeInfo(TU8 deviceType, TU32 deviceSerial, TU32 testMode)
        {
            _deviceType = deviceType;
            _deviceSerial = deviceSerial;
            _testMode = testMode;
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the Device Type. 
        ///      Device type
        /// </summary>
        /// <value> The Device Type. The type of value <see cref="TU8"/>. </value>
        public TU8 DeviceType
        {
            get
            {
                return this._deviceType;
            }

            set
            {
                this._deviceType = value;
            }
        }

        /// <summary>
        ///     Gets or sets the Device Serial. 
        ///      Device serial number
        /// </summary>
        /// <value> The Device Serial. The type of value <see cref="TU32"/>. </value>
        public TU32 DeviceSerial
        {
            get
            {
                return this._deviceSerial;
            }

            set
            {
                this._deviceSerial = value;
            }
        }

        /// <summary>
        ///     Gets or sets the Test Mode. 
        ///      Test mode
        /// </summary>
        /// <value> The Test Mode. The type of value <see cref="TU32"/>. </value>
        public TU32 TestMode
        {
            get
            {
                return this._testMode;
            }

            set
            {
                this._testMode = value;
            }
        }
        public override ushort Type_Id
        {
            get { return TypeId; }
        }
        #endregion

        #region
        /// <summary>
        /// Returning one constant for all instances keeps the hash consistent with the value-based
        /// Equals while the fields are mutable.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact TestModeInfo is compared by its fields; any other type, including a
            // subclass, uses the base comparison.
            if (obj.GetType() != typeof(TestModeInfo))
                return base.Equals(obj);
            TestModeInfo o = (TestModeInfo)obj;
            if (!this._deviceType.Equals(o._deviceType))
                return false;
            if (!this._deviceSerial.Equals(o._deviceSerial))
                return false;
            if (!this._testMode.Equals(o._testMode))
                return false;
            return true;
        }

        public static bool operator ==(TestModeInfo a, TestModeInfo b)
        {
            // Both null compares equal; a null left side with a non-null right side is unequal.
            if (b as object == null && a as object == null)
                return true;
            if (a as object == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(TestModeInfo a, TestModeInfo b)
        {
            return !(a == b);
        }

        /// <summary>
        ///     Write TestModeInfo to BinaryWriter stream
        /// </summary>
        /// <param name="writer">  The BinaryWriter object where to write </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The write order deviceType, deviceSerial, testMode must match the read order in
            // ParseBinaryStream.
            try
            {
                // Streaming data of variable deviceType
                this._deviceType.ToBinaryStream(writer);

                // Streaming data of variable deviceSerial
                this._deviceSerial.ToBinaryStream(writer);

                // Streaming data of variable testMode
                this._testMode.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Extract TestModeInfo from a BinaryReader object 
        /// </summary>
        /// <param name="reader"> The BinaryReader object where to extract </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads follow the same field order as ToBinaryStream.
                Globals.UnPack(reader, out this._deviceType);

                Globals.UnPack(reader, out this._deviceSerial);

                Globals.UnPack(reader, out this._testMode);

                // Parsed becomes Complete only after all three fields are read; any failure sets
                // Failed and rethrows the exception.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }


}
