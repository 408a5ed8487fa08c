/*
 * Holds a four-field header that can be written to and read from a binary stream, and compares
 * headers by the values of those fields. ToBinaryStream writes KeyA, KeyB, Type and Version in
 * that order, and ParseBinaryStream reads them back in the same order, so the two methods must
 * change together. Equals, == and != all come down to the four-field comparison, and Type_Id
 * reports the fixed TypeId constant.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpProtocol
{
    [Data]
    class TcpHeader : DeviceValueType
    {
        public const ushort TypeId = 0x7514;

        private TU8 _mCKeyA;
        private TU8 _mCKeyB;
        private TU8 _mCType;
        private TU8 _mCVersion;

        /// <summary>
        /// Sets the two key fields to the character codes of 'M' and 'S', and the type and version
        /// to zero.
        /// </summary>
        public TcpHeader()
        {
            M_CKeyA = new TU8((byte)'M');
            M_CKeyB = new TU8((byte)'S');
            M_CType = new TU8(0);
            M_CVersion = new TU8(0);
        }

        public TcpHeader(TU8 m_CKeyA, TU8 m_CKeyB, TU8 m_CType, TU8 m_CVersion)
        {
            this.M_CKeyA = m_CKeyA;
            this.M_CKeyB = m_CKeyB;
            this.M_CType = m_CType;
            this.M_CVersion = m_CVersion;
        }

        public TU8 M_CKeyA { get { return _mCKeyA; } set { _mCKeyA = value; } }
        public TU8 M_CKeyB { get { return _mCKeyB; } set { _mCKeyB = value; } }
        public TU8 M_CType { get { return _mCType; } set { _mCType = value; } }
        public TU8 M_CVersion { get { return _mCVersion; } set { _mCVersion = value; } }
        public override ushort Type_Id { get { return TypeId; } }

        /// <summary>
        /// Every instance returns the same value, so any two headers that Equals treats as equal
        /// also share a hash code.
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

            // Only an exact TcpHeader takes the field-by-field path; a derived type or any other
            // object falls through to base.Equals.
            if (obj.GetType() == typeof(TcpHeader))
            {
                TcpHeader other = ((TcpHeader)obj);

                // The fields are compared in order, and the first mismatch returns false without
                // checking the rest.
                if (!this.M_CKeyA.Equals(other.M_CKeyA))
                {
                    return false;
                }

                if (!this.M_CKeyB.Equals(other.M_CKeyB))
                {
                    return false;
                }

                if (!this.M_CType.Equals(other.M_CType))
                {
                    return false;
                }

                if (!this.M_CVersion.Equals(other.M_CVersion))
                {
                    return false;
                }

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Two null references are equal, and a null left side against a non-null right side is
        /// not; otherwise Equals decides, and it returns false for a null right side.
        /// </summary>
        public static bool operator ==(TcpHeader a, TcpHeader b)
        {
            if (Object.Equals(a, null))
            {
                if (Object.Equals(b, null))
                {
                    return true;
                }

                return false;
            }
            return a.Equals(b);
        }

        public static bool operator !=(TcpHeader a, TcpHeader b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this._mCKeyA.ToBinaryStream(writer);
                this._mCKeyB.ToBinaryStream(writer);
                this._mCType.ToBinaryStream(writer);
                this._mCVersion.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The count argument is not used; exactly the four fields are read, in the order
        /// ToBinaryStream writes them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this._mCKeyA);
                Globals.UnPack(reader, out this._mCKeyB);
                Globals.UnPack(reader, out this._mCType);
                Globals.UnPack(reader, out this._mCVersion);
                Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
                // The object is marked as failed before the exception is rethrown, so a caller
                // that catches it can still see the parse result.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
