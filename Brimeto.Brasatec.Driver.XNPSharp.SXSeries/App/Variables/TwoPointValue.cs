/*
 * Pairs two TD64 values, exposed as Start and End, into one device value with field-wise equality
 * and binary serialization. Writing delegates to each component's ToBinaryStream, while reading
 * goes through Globals.UnPack. The x field comes first and the y field second in both directions,
 * and that shared order is what lets a written value parse back.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace App.Variables
{
    [Data]
    class TwoPointValue : DeviceValueType
    {
        public TwoPointValue()
        {
            m_x_pos = new TD64();
            m_y_pos = new TD64();
        }

        public TwoPointValue(TD64 x_pos, TD64 y_pos)
        {
            this.m_x_pos = x_pos;
            this.m_y_pos = y_pos;
        }

        public const ushort TypeCode = 0x0e01;
        public override ushort Type_Id { get { return TypeCode; } }
        /// <summary>
        /// Start maps to m_x_pos and End to m_y_pos.
        /// </summary>
        public TD64 Start { get { return m_x_pos; } set { m_x_pos = value; } }
        public TD64 End { get { return m_y_pos; } set { m_y_pos = value; } }

        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return false;

            // Other types are left to the base comparison.
            if (obj.GetType() != typeof(TwoPointValue))
                return base.Equals(obj);

            TwoPointValue tmp = (TwoPointValue)obj;
            // Both components must match. If the x fields differ, the y comparison is skipped.
            if (((m_x_pos.Equals(tmp.m_x_pos)) &&
                 (m_y_pos.Equals(tmp.m_y_pos))) == false)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // The constant hash keeps equal values hashing alike while Start and End stay
            // settable.
            return 0;
        }

        public static bool operator ==(TwoPointValue a, TwoPointValue b)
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

        public static bool operator !=(TwoPointValue a, TwoPointValue b)
        {
            return !(a == b);
        }

        #region ParseBinaryStream
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                m_x_pos.ToBinaryStream(writer);
                m_y_pos.ToBinaryStream(writer);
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
                // The fields are handed to UnPack as out arguments, so it assigns them directly
                // instead of parsing into the existing objects, and count is not used.
                Globals.UnPack<TD64>(reader, out m_x_pos);
                Globals.UnPack<TD64>(reader, out m_y_pos);

                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Parsed is set to Error before rethrowing, so the failed attempt stays visible
                // after the exception is caught.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion

        private TD64 m_x_pos;
        private TD64 m_y_pos;
    }
}
