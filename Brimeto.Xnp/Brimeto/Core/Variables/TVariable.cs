/*
 * Defines three serializable device value types: a raw variable (interface id, variable id, data
 * blob), metadata about a stored variable (category, storage time, checksum), and a holder that
 * pairs the two. Each type writes its fields in a fixed order and parses them back in that same
 * order through Globals.UnPack. Parsing sets Parsed to Complete, or to Failed before rethrowing.
 * The holder encodes its info first and its variable second, so its wire form is the two nested
 * encodings back to back. Equality compares fields one by one, and each == operator routes through
 * Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Variables
{
    /// <summary>
    /// Generic interface defining how multiple types of variables are stored on the device
    /// </summary>
    ///
    [Data]
    internal class TVariable : DeviceValueType
    {
        /// <summary>
        /// These fields are written and parsed in declaration order: interface id, variable id,
        /// then data. Changing one method's order without the other misaligns every field that
        /// follows.
        /// </summary>
        TU8 _interfaceId;
        TU16 _id;
        TBlob _data;

        /// <summary>
        /// This is the type code returned by Type_Id, and each of the three types here has its own:
        /// 0x23, 0x24 and 0x25.
        /// </summary>
        public const UInt16 TypeId = 0x23;

        /// <summary>
        /// Gives every field an empty value so ToBinaryStream can run on a fresh instance without
        /// hitting a null field.
        /// </summary>
        public TVariable()
        {
            _interfaceId = new TU8();
            _id = new TU16();
            _data = new TBlob();
        }

        /// <summary>
        /// Stores the passed objects as given, with no null checks, so a null argument only
        /// surfaces later in ToBinaryStream or Equals.
        /// </summary>
        public TVariable(TU8 interfaceId, TU16 id, TBlob data)
        {
            _interfaceId = interfaceId;
            _id = id;
            _data = data;
        }

        public TU8 InterfaceId { get { return _interfaceId; } set { _interfaceId = value; } }

        /// <summary>
        /// Id of the TVariable
        /// </summary>
        public TU16 Id { get { return _id; } set { _id = value; } }

        public TBlob Data { get { return _data; } set { _data = value; } }
        public override UInt16 Type_Id { get { return TypeId; } }

        /// <summary>
        /// Every instance hashes to 0, so instances that Equals treats as equal always share a hash
        /// code, and hash-based collections put them all in one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Only an object whose runtime type is exactly TVariable is compared field by field; a
        /// subclass or unrelated type falls back to base.Equals. Fields are checked in order, and
        /// the first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != typeof(TVariable))
                return base.Equals(obj);
            TVariable ins = (TVariable)obj;
            if (!this._interfaceId.Equals(ins._interfaceId))
                return false;
            if (!this._id.Equals(ins._id))
                return false;
            if (!this._data.Equals(ins._data))
                return false;
            return true;
        } //Equals

        /// <summary>
        /// Two nulls are equal, and a null left side with a non-null right side is unequal.
        /// Otherwise Equals decides, and it returns false for a null right side.
        /// </summary>
        public static bool operator ==(TVariable a, TVariable b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            if ((object)a != null)
            {
                return a.Equals(b);
            }

            return false;
        } //operator '=='

        public static bool operator !=(TVariable a, TVariable b)
        {
            return !(a == b);
        } //operator '!='

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _interfaceId.ToBinaryStream(writer);
                _id.ToBinaryStream(writer);
                _data.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// count is unused; each field consumes exactly what its own UnPack reads. If a later
        /// UnPack throws, fields read before it keep their new values while Parsed becomes Failed
        /// and the exception propagates.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _interfaceId);
                Globals.UnPack(reader, out _id);
                Globals.UnPack(reader, out _data);
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }//ToBinaryStream
    }

    [Data]
    internal class TVariableInfo : DeviceValueType
    {
        /// <summary>
        /// The wire order is category, storage time, then checksum, and ParseBinaryStream reads in
        /// the same order.
        /// </summary>
        TU16 _category;
        CommonTypes.TSyncTime _storageTime;
        TU32 _checkSum;

        public const UInt16 TypeId = 0x24;

        public TVariableInfo()
        {
            _category = new TU16();
            _storageTime = new CommonTypes.TSyncTime();
            _checkSum = new TU32(0u);
        }

        public TVariableInfo(TU16 category, CommonTypes.TSyncTime storageTime, TU32 checkSum)
        {
            _category = category;
            _storageTime = storageTime;
            _checkSum = checkSum;
        }

        public TU16 Category { get { return _category; } set { _category = value; } }

        public CommonTypes.TSyncTime StorageTime { get { return _storageTime; } set { _storageTime = value; } }

        public TU32 CheckSum { get { return _checkSum; } set { _checkSum = value; } }
        public override UInt16 Type_Id { get { return TypeId; } }
        
        /// <summary>
        /// Returns a constant hash, like TVariable, so it stays consistent with the field-wise
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Exact-type match is required before fields are compared; any other type uses
            // base.Equals.
            if (obj.GetType() != typeof(TVariableInfo))
                return base.Equals(obj);
            TVariableInfo ins = (TVariableInfo)obj;
            if (!this._category.Equals(ins._category))
                return false;
            if (!this._storageTime.Equals(ins._storageTime))
                return false;
            if (!this._checkSum.Equals(ins._checkSum))
                return false;
            return true;
        } //Equals

        /// <summary>
        /// Null handling mirrors TVariable: both null is equal, one null is unequal.
        /// </summary>
        public static bool operator ==(TVariableInfo a, TVariableInfo b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            if ((object)a != null)
            {
                return a.Equals(b);
            }

            return false;
        } //operator '=='

        public static bool operator !=(TVariableInfo a, TVariableInfo b)
        {
            return !(a == b);
        } //operator '!='

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _category.ToBinaryStream(writer);
                _storageTime.ToBinaryStream(writer);
                _checkSum.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }//ToBinaryStream

        /// <summary>
        /// Ignores count and reads the three fields in the order ToBinaryStream wrote them. A
        /// failure marks Parsed as Failed and rethrows.
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out _category );
                Globals.UnPack( reader, out _storageTime);
                Globals.UnPack( reader, out _checkSum );
                Parsed = ParsedStatus.Complete;
            }
            catch ( Exception ex )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }//ParseBinaryStream
    }

    [Data]
    internal class TVariableHolder : DeviceValueType
    {
        /// <summary>
        /// The info is always encoded before the variable, and equality requires both parts to
        /// match.
        /// </summary>
        TVariableInfo _varInfo;
        TVariable _var;

        public const UInt16 TypeId = 0x25;

        /// <summary>
        /// Builds both nested parts empty, so a default holder serializes as a default info
        /// followed by a default variable.
        /// </summary>
        public TVariableHolder()
        {
            _varInfo = new TVariableInfo();
            _var = new TVariable();
        }

        public TVariableHolder(TVariableInfo varInfo, TVariable var)
        {
            _varInfo = varInfo;
            _var = var;
        }

        public TVariableInfo VarInfo { get { return _varInfo; } set { _varInfo = value; } }

        public TVariable Var { get { return _var; } set { _var = value; } }
        public override UInt16 Type_Id { get { return TypeId; } }
        
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != typeof(TVariableHolder))
                return base.Equals(obj);
            TVariableHolder ins = (TVariableHolder)obj;
            if (!this._varInfo.Equals(ins._varInfo))
                return false;
            if (!this._var.Equals(ins._var))
                return false;
            return true;
        } //Equals

        public static bool operator ==(TVariableHolder a, TVariableHolder b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            if ((object)a != null)
            {
                return a.Equals(b);
            }

            return false;
        } //operator '=='

        public static bool operator !=(TVariableHolder a, TVariableHolder b)
        {
            return !(a == b);
        } //operator '!='

        /// <summary>
        /// Writes the full info encoding, then the full variable encoding, with no length or
        /// separator between them. The parser therefore relies on each nested type reading exactly
        /// its own fields.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _varInfo.ToBinaryStream(writer);
                _var.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }//ToBinaryStream

        /// <summary>
        /// Unpacks info and then the variable, matching the write order. A failure in either sets
        /// Parsed to Failed and rethrows.
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out _varInfo );
                Globals.UnPack( reader, out _var );
                Parsed = ParsedStatus.Complete;
            }
            catch ( Exception ex )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }//ParseBinaryStream
    }

}
