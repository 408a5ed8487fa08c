/*
 * Wraps a single TU32 as a device value, exposed through Value, with equality on that one
 * component and binary serialization. Writing delegates to the component's ToBinaryStream, while
 * reading goes through Globals.UnPack. The class carries System.Obsolete, so the compiler warns
 * wherever it is used.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace App.Variables
{
    [Data]
    [System.Obsolete]
    class U32Value : DeviceValueType
    {
        public U32Value()
        {
            m_CorrError = new TU32();
        }

        public U32Value(TU32 CorrError)
        {
            this.m_CorrError = CorrError;
        }

        public const ushort TypeCode = 0x0e04;
        public override ushort Type_Id { get { return TypeCode; } }
        /// <summary>
        /// Value reads and writes the m_CorrError field.
        /// </summary>
        public TU32 Value { get { return m_CorrError; } set { m_CorrError = value; } }

        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return false;

            // Other types are left to the base comparison.
            if (obj.GetType() != typeof(U32Value))
                return base.Equals(obj);

            U32Value tmp = (U32Value)obj;
            // Two instances are equal exactly when their single components are equal.
            if ((m_CorrError.Equals(tmp.m_CorrError)) == false)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps hashing consistent with Equals while Value stays settable.
            return 0;
        }

        public static bool operator ==(U32Value a, U32Value b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }

        public static bool operator !=(U32Value a, U32Value b)
        {
            return !(a == b);
        }

        #region ParseBinaryStream
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                m_CorrError.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // m_CorrError is passed as an out argument, so UnPack assigns it directly instead
                // of parsing into the existing component, and count is ignored.
                Globals.UnPack<TU32>(reader, out m_CorrError);

                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Error is stored before the exception is rethrown, so a caller that catches it
                // can still check Parsed.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion

        private TU32 m_CorrError;
    }
}
