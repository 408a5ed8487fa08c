/*
 * Groups three TD32 components into one device value that is compared and serialized together. The
 * slots are an x position, an x deviation and a y deviation; there is no y position slot.
 * Serialization delegates to each component in that fixed order, writing through ToBinaryStream
 * and reading through ParseBinaryStream. The default constructor supplies a fresh TD32 for each
 * slot, and parsing then calls into those existing components.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace App.Variables
{
    [Data]
    class TripleD32Value : DeviceValueType
    {
        public TripleD32Value()
        {
            m_x_pos = new TD32();
            m_x_deviation = new TD32();
            m_y_deviation = new TD32();
        }

        public TripleD32Value(TD32 x_pos, TD32 x_deviation, TD32 y_deviation)
        {
            this.m_x_pos = x_pos;
            this.m_x_deviation = x_deviation;
            this.m_y_deviation = y_deviation;
        }

        public const ushort TypeCode = 0x0e05;
        public override ushort Type_Id { get { return TypeCode; } }
        /// <summary>
        /// First maps to m_x_pos, Second to m_x_deviation and Third to m_y_deviation.
        /// </summary>
        public TD32 First { get { return m_x_pos; } set { m_x_pos = value; } }
        public TD32 Second { get { return m_x_deviation; } set { m_x_deviation = value; } }
        public TD32 Third { get { return m_y_deviation; } set { m_y_deviation = value; } }

        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return false;

            // Other types are left to the base comparison.
            if (obj.GetType() != typeof(TripleD32Value))
                return base.Equals(obj);

            TripleD32Value tmp = (TripleD32Value)obj;
            // Equality needs all three components to match, checked left to right with
            // short-circuiting, so a differing x position ends the test at once.
            if (((m_x_pos.Equals(tmp.m_x_pos)) &&
                 (m_x_deviation.Equals(tmp.m_x_deviation)) &&
                 (m_y_deviation.Equals(tmp.m_y_deviation))) == false)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Every instance hashes to zero, which stays consistent with Equals while the
            // components remain replaceable.
            return 0;
        }

        public static bool operator ==(TripleD32Value a, TripleD32Value b)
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

        public static bool operator !=(TripleD32Value a, TripleD32Value b)
        {
            return !(a == b);
        }

        #region ParseBinaryStream
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order here must stay identical to the read order in ParseBinaryStream.
                m_x_pos.ToBinaryStream(writer);
                m_x_deviation.ToBinaryStream(writer);
                m_y_deviation.ToBinaryStream(writer);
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
                // Each component receives the same count. A failure in a later component leaves
                // the earlier ones already overwritten, so the object can end up partly updated.
                m_x_pos.ParseBinaryStream(reader, count);
                m_x_deviation.ParseBinaryStream(reader, count);
                m_y_deviation.ParseBinaryStream(reader, count);

                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Error is recorded before the exception is rethrown, so Parsed reflects the
                // failed attempt.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion

        private TD32 m_x_pos;
        private TD32 m_x_deviation;
        private TD32 m_y_deviation;
    }
}
