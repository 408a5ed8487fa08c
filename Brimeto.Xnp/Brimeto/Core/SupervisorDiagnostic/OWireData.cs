namespace Brimeto.Core.SupervisorDiagnostic
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Record for one-wire bus data, written to the stream as the address followed by the data
    /// blob.
    /// </summary>
    [Data]
    internal class OWireData : DeviceValueType
    {
        #region Fields
        private TU64 _address;

        private TBlob _data;
        #endregion

        #region const
        /// <summary>
        /// Must stay equal to the value returned by Type_Id, which repeats this number as a literal
        /// rather than reading the constant.
        /// </summary>
        public const ushort TypeId = 0xFE02;
        #endregion
        #region Default Constructor
        public OWireData()
        {
            _address = new TU64();
            _data = new TBlob();
        }
        #endregion
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="OWireData"/> class.
        /// </summary>
        /// <param name="address">
        ///     The address <see cref="TU64"/> value. 
        /// </param>
        /// <param name="data"> The data <see cref="Brimeto.Types.TBlob"/> value </param>
        public OWireData(TU64 address, TBlob data)
        {
            _address = address;
            _data = data;
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the Address. 
        /// </summary>
        /// <value> The Address. The type of value <see cref="TU64"/>. </value>
        public TU64 Address
        {
            get
            {
                return this._address;
            }

            set
            {
                this._address = value;
            }
        }

        /// <summary>
        ///     Gets or sets the Data. 
        /// </summary>
        /// <value> The Data. The type of value <see cref="TBlob"/>. </value>
        public TBlob Data
        {
            get
            {
                return this._data;
            }

            set
            {
                this._data = value;
            }
        }
        public override ushort Type_Id
        {
            get { return TypeId; }
        }
        #endregion

        #region
        /// <summary>
        /// Every instance hashes to the same value, so the hash always agrees with Equals even
        /// after a field changes through a setter.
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
            // For an object of any other type, including a subclass, the result comes from the
            // base comparison rather than from the fields.
            if (obj.GetType() != typeof(OWireData))
                return base.Equals(obj);
            OWireData o = (OWireData)obj;
            if (!this._address.Equals(o._address))
                return false;
            if (!this._data.Equals(o._data))
                return false;
            return true;
        }

        public static bool operator ==(OWireData a, OWireData b)
        {
            // Two null references compare equal; a null left side against a non-null right side is
            // unequal.
            if (b as object == null && a as object == null)
                return true;
            if (a as object == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(OWireData a, OWireData b)
        {
            return !(a == b);
        }

        /// <summary>
        ///     Write OWireData to BinaryWriter stream
        /// </summary>
        /// <param name="writer">  The BinaryWriter object where to write </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The field order here must match the order ParseBinaryStream reads them, or every
            // later field is misread.
            try
            {
                // Streaming data of variable address
                this._address.ToBinaryStream(writer);

                // Streaming data of variable data
                this._data.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Extract OWireData from a BinaryReader object 
        /// </summary>
        /// <param name="reader"> The BinaryReader object where to extract </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Parsed is set to Complete only after both fields are read; a failure on either
                // marks it Failed and rethrows the exception.
                Globals.UnPack(reader, out this._address);

                Globals.UnPack(reader, out this._data);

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
