namespace Brimeto.Core.SupervisorDiagnostic
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Record for a device reported missing: its name, capability id and serial number, streamed in
    /// that order.
    /// </summary>
    [Data]
    internal class MissingInfo : DeviceValueType
    {
        #region Fields
        private TStringA _name;

        private TU16 _capabilityId;

        private TU32 _serialNumber;
        #endregion

        #region const
        /// <summary>
        /// Must stay equal to the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 0xFE01;
        #endregion
        #region Default Constructor
        public MissingInfo()
        {
            _name = new TStringA();
            _capabilityId = new TU16();
            _serialNumber = new TU32();
        }
        #endregion
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="MissingInfo"/> class.
        /// </summary>
        /// <param name="name">
        ///     The <see cref="TStringA"/> parameter represent the name of device.
        /// </param>
        /// <param name="capabilityId">
        ///     The capabilityId <see cref="Brimeto.Types.TU16"/> value. 
        /// </param>
        /// <param name="serialNumber"> The serialNumber <see cref="Brimeto.Types.TU32"/> value </param>
        public MissingInfo(TStringA name, TU16 capabilityId, TU32 serialNumber)
        {
            _name = name;
            _capabilityId = capabilityId;
            _serialNumber = serialNumber;
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the Name. 
        /// </summary>
        /// <value> The Name. The type of value <see cref="TStringA"/>. </value>
        public TStringA Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this._name = value;
            }
        }

        /// <summary>
        ///     Gets or sets the Capability Id. 
        /// </summary>
        /// <value> The Capability Id. The type of value <see cref="TU16"/>. </value>
        public TU16 CapabilityId
        {
            get
            {
                return this._capabilityId;
            }

            set
            {
                this._capabilityId = value;
            }
        }

        /// <summary>
        ///     Gets or sets the SerialNumber. 
        /// </summary>
        /// <value> The SerialNumber. The type of value <see cref="TU32"/>. </value>
        public TU32 SerialNumber
        {
            get
            {
                return this._serialNumber;
            }

            set
            {
                this._serialNumber = value;
            }
        }
        public override ushort Type_Id
        {
            get { return TypeId; }
        }
        #endregion

        #region
        /// <summary>
        /// A constant hash means all instances land in one bucket, so the hash never contradicts
        /// the field-by-field Equals.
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
            // Objects that are not exactly MissingInfo are compared by the base implementation,
            // not by these fields.
            if (obj.GetType() != typeof(MissingInfo))
                return base.Equals(obj);
            MissingInfo o = (MissingInfo)obj;
            // Comparison stops at the first field that differs.
            if (!this._name.Equals(o._name))
                return false;
            if (!this._capabilityId.Equals(o._capabilityId))
                return false;
            if (!this._serialNumber.Equals(o._serialNumber))
                return false;
            return true;
        }

        public static bool operator ==(MissingInfo a, MissingInfo b)
        {
            // Both null compares equal; only a null left side is handled here, and a null right
            // side reaches Equals, which returns false.
            if (b as object == null && a as object == null)
                return true;
            if (a as object == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(MissingInfo a, MissingInfo b)
        {
            return !(a == b);
        }

        /// <summary>
        ///     Write MissingInfo to BinaryWriter stream
        /// </summary>
        /// <param name="writer">  The BinaryWriter object where to write </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The write order name, capabilityId, serialNumber must match the read order in
            // ParseBinaryStream.
            try
            {
                // Streaming data of variable name
                this._name.ToBinaryStream(writer);

                // Streaming data of variable capabilityId
                this._capabilityId.ToBinaryStream(writer);

                // Streaming data of variable serialNumber
                this._serialNumber.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Extract MissingInfo from a BinaryReader object 
        /// </summary>
        /// <param name="reader"> The BinaryReader object where to extract </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // If any read throws, Parsed becomes Failed, and fields read before the failure
                // keep their new values.
                Globals.UnPack(reader, out this._name);

                Globals.UnPack(reader, out this._capabilityId);

                Globals.UnPack(reader, out this._serialNumber);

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
