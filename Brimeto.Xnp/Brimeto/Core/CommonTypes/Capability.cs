/*
 * Carries one device capability record as a DeviceValueType that the driver layer serializes. The
 * record holds a CapabilityType, a 16-bit id, error, calibrated and user-calibrated flags, name,
 * revision and serial texts, and a list of 16-bit dependency ids. Values come in through either
 * constructor or the settable properties. Equals, and the == and != operators built on it, compare
 * them field by field. ToBinaryStream writes the fields in a fixed order and ParseBinaryStream
 * reads them back in that same order, recording success or failure in Parsed, so the two methods
 * must change together.
 */
using System;
using System.Linq;
using System.IO;

using Brimeto.Brasatec.Core.Common;
using Brimeto.Brasatec.DriverCommon.Core;
using Brimeto.Brasatec.DriverCommon.Interfaces;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Defines a high level capability of the device
    /// </summary>
    [Data]
    internal class Capability : DeviceValueType
    {
        /// <summary>
        /// _type is a plain CapabilityType enum rather than a wrapper type, so it goes through
        /// TrblSerializeRoot.WriteEnum and ReadEnum instead of its own ToBinaryStream or
        /// Globals.UnPack, unlike every other field.
        /// </summary>
        CapabilityType _type;
        TU16 _capabilityId;
        TBool _errorDetected;
        TBool _calibrated;
        TBool _userCalibrated;
        TStringA _name;
        TStringA _revision;
        TStringA _serial;
        /// <summary>
        /// Exposed through Dependencies as TU16[] and written last in the stream, after the three
        /// strings.
        /// </summary>
        TArray<TU16> _dependencies;

        /// <summary>
        /// Constant form of the id that Type_Id returns, so code can read it without an instance.
        /// </summary>
        public const ushort TypeId = 52;

        /// <summary>
        /// Constructor
        /// </summary>
        public Capability()
        {
            // Every field starts as a fresh empty wrapper and the type as CapabilityType.None, so
            // Equals and ToBinaryStream can call into each field of a default-constructed instance
            // without meeting null.
            _type = CapabilityType.None;
            _capabilityId = new TU16();
            _errorDetected = new TBool();
            _calibrated = new TBool();
            _userCalibrated = new TBool();
            _name = new TStringA();
            _revision = new TStringA();
            _serial = new TStringA();
            _dependencies = new TArray<TU16>();
        }

        public Capability(CapabilityType type,
                          TU16 id,
                          TBool errorDetected,
                          TBool calibrated,
                          TBool userCalibrated,
                          TStringA name,
                          TStringA revision,
                          TStringA serial,
                          TArray<TU16> dependencies)
        {
            // Arguments are stored as given with no null checks; a null argument makes a later
            // Equals or ToBinaryStream throw NullReferenceException when it calls into that field.
            _type = type;
            _capabilityId = id;
            _errorDetected = errorDetected;
            _calibrated = calibrated;
            _userCalibrated = userCalibrated;
            _name = name;
            _revision = revision;
            _serial = serial;
            _dependencies = dependencies;
        }

        public CapabilityType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public TU16 Id
        {
            get { return _capabilityId; }
            set { _capabilityId = value; }
        }

        public TBool ErrorDetected
        {
            get { return _errorDetected; }
            set { _errorDetected = value; }
        }

        public TBool Calibrated
        {
            get { return _calibrated; }
            set { _calibrated = value; }
        }

        public TBool UserCalibrated
        {
            get { return _userCalibrated; }
            set { _userCalibrated = value; }
        }

        public TStringA Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public TStringA Revision
        {
            get { return _revision; }
            set { _revision = value; }
        }

        public TStringA Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        public TU16[] Dependencies
        {
            // The getter turns the stored TArray<TU16> into TU16[] and the setter turns it back,
            // both through conversion operators that TArray<TU16> must define, since C# has no
            // built-in conversion between an array and a class.
            get { return _dependencies; }
            set { _dependencies = (TArray<TU16>)value; }
        }

        /// <summary>
        /// Gets the unique DataD type id used in binary serialization
        /// </summary>
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with the field-by-field Equals however the settable
            // fields change, so equal objects always hash alike; hash-based collections then
            // decide every lookup through Equals.
            return 0;
        }

        /// <summary>
        /// Determine if two items are equal in their properties
        /// </summary>
        /// <param name="obj">The object to compare to this object</param>
        /// <returns>True if equal, false otherwise</returns>
        public override bool Equals(Object obj)
        {
            // If parameter is null return false.
            if (obj == null) 
                return false;
            // The test is on the exact runtime type, so an instance of a derived class is not
            // compared field by field but handed to the base class Equals.
            if (obj.GetType() != typeof(Capability))
                return base.Equals(obj);

            // Return true if the fields match:
            Capability casted = (Capability)obj;
            // Fields are compared in declaration order and the first mismatch returns false; two
            // capabilities differing only in Serial pass the first seven checks and fail at the
            // _serial comparison.
            if (!this._type.Equals(casted._type))
                return false;
            if (!this._capabilityId.Equals(casted._capabilityId))
                return false;
            if (!this._errorDetected.Equals(casted._errorDetected))
                return false;
            if (!this._calibrated.Equals(casted._calibrated))
                return false;
            if (!this._userCalibrated.Equals(casted._userCalibrated))
                return false;
            if (!this._name.Equals(casted._name))
                return false;
            if (!this._revision.Equals(casted._revision))
                return false;
            if (!this._serial.Equals(casted._serial))
                return false;
            if (!this._dependencies.Equals(casted._dependencies))
                return false;
            return true;
        }

        /// <summary>
        /// The casts to object make the null tests reference checks; testing a or b against null
        /// with == here would call this operator again and recurse without end.
        /// </summary>
        public static bool operator ==(Capability a, Capability b)
        {
            // If both are null, return true.
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // With both sides non-null the result is Capability.Equals, so two distinct objects
            // holding equal fields compare as ==.
            return a.Equals(b);
        }

        public static bool operator !=(Capability a, Capability b)
        {
            return !(a == b);
        }  

        /// <summary>
        /// Write the contents of the object to a binary memory stream
        /// </summary>
        /// <param name="writer">Reference to the binary writer stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This order is the wire format: enum, id, the three flags, name, revision,
                // serial, dependencies. ParseBinaryStream reads in exactly this order, and
                // changing one method without the other misaligns every later field.
                TrblSerializeRoot.WriteEnum<CapabilityType>(_type, writer);            
                _capabilityId.ToBinaryStream(writer);
                _errorDetected.ToBinaryStream(writer);
                _calibrated.ToBinaryStream(writer);
                _userCalibrated.ToBinaryStream(writer);
                _name.ToBinaryStream(writer);
                _revision.ToBinaryStream(writer);
                _serial.ToBinaryStream(writer);
                _dependencies.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the contents from a binary memory stream
        /// </summary>
        /// <param name="reader">Reference to the binary reader stream</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads back in the order ToBinaryStream writes, each UnPack replacing the field
                // object through its out parameter.
                _type = (CapabilityType)TrblSerializeRoot.ReadEnum<CapabilityType>(reader);
                Globals.UnPack<TU16>(reader, out _capabilityId);
                Globals.UnPack<TBool>(reader, out _errorDetected);
                Globals.UnPack<TBool>(reader, out _calibrated);
                Globals.UnPack<TBool>(reader, out _userCalibrated);
                Globals.UnPack<TStringA>(reader, out _name);
                Globals.UnPack<TStringA>(reader, out _revision);
                Globals.UnPack<TStringA>(reader, out _serial);
                Globals.UnPack<TArray<TU16>>(reader, out _dependencies);

                #region  Complete
                // Parsed becomes Complete only after all nine values are read; if any read throws,
                // the catch marks the object Failed and rethrows, and fields read before the
                // failure stay overwritten.
                this.Parsed = ParsedStatus.Complete;
                #endregion
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
