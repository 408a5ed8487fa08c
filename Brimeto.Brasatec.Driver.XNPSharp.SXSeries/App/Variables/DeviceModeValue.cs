/*
 * Holds one DeviceMode as a device value that can be compared and serialized. The default
 * constructor starts it at DeviceMode.NotSet. ToBinaryStream and ParseBinaryStream both use the
 * TrblSerializeRoot enum helpers, so a mode that is written reads back unchanged. Each parse
 * records Ok or Error in Parsed.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace App.Variables
{
    [Data]
    class DeviceModeValue : DeviceValueType
    {
        public DeviceModeValue()
        {
            this.m_Mode = DeviceMode.NotSet;
        }

        public DeviceModeValue(DeviceMode mode)
        {
            this.m_Mode = mode;
        }

        public const ushort TypeCode = 0xe008;
        public override ushort Type_Id { get { return TypeCode; } }
        public DeviceMode Mode { get { return m_Mode; } set { m_Mode = value; } }

        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return false;

            // Other types are left to the base comparison.
            if (obj.GetType() != typeof(DeviceModeValue))
                return base.Equals(obj);

            // The exact-type check above guarantees this cast succeeds; instances of a subclass go
            // to base.Equals instead.
            DeviceModeValue tmp = (DeviceModeValue)obj;
            if ((m_Mode.Equals(tmp.m_Mode)) == false)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals even after Mode is changed through its
            // setter, though every instance then shares one hash bucket.
            return 0;
        }

        public static bool operator ==(DeviceModeValue a, DeviceModeValue b)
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

        public static bool operator !=(DeviceModeValue a, DeviceModeValue b)
        {
            return !(a == b);
        }

        #region ParseBinaryStream
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<DeviceMode>(m_Mode, writer);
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
                // count is not used here. m_Mode is assigned only after ReadEnum returns, so a
                // failed read leaves the previous mode in place.
                m_Mode = (DeviceMode)TrblSerializeRoot.ReadEnum<DeviceMode>(reader);

                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Set before rethrowing so that a caller that catches the exception can still see
                // the failure.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion

        private DeviceMode m_Mode;
    }
}
