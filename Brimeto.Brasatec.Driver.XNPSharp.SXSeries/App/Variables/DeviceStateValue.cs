/*
 * Holds one DeviceState as a device value with value equality and binary serialization. Built
 * without an argument, it starts at DeviceState.NotSet. Writing and reading go through the
 * matching TrblSerializeRoot enum helpers, and each parse attempt leaves Ok or Error in Parsed for
 * callers to inspect.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace App.Variables
{
    [Data]
    class DeviceStateValue : DeviceValueType
    {
        public DeviceStateValue()
        {
            m_State = DeviceState.NotSet;
        }

        public DeviceStateValue(DeviceState state)
        {
            this.m_State = state;
        }

        public const ushort TypeCode = 0x14ce;
        /// <summary>
        /// The override returns the class constant, so the code is available both statically and
        /// through a DeviceValueType reference.
        /// </summary>
        public override ushort Type_Id { get { return TypeCode; } }
        public DeviceState State { get { return m_State; } set { m_State = value; } }

        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return false;

            // Other types are left to the base comparison.
            if (obj.GetType() != typeof(DeviceStateValue))
                return base.Equals(obj);

            DeviceStateValue tmp = (DeviceStateValue)obj;
            // Two values are equal when their states are equal, compared with the enum's own
            // Equals.
            if ((m_State.Equals(tmp.m_State)) == false)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Returning the same hash for every instance keeps hashing consistent with Equals
            // while State stays settable.
            return 0;
        }

        /// <summary>
        /// ReferenceEquals handles both the same-instance case and two nulls. The casts to object
        /// in the null check keep this operator from calling itself, and two non-null operands fall
        /// through to Equals.
        /// </summary>
        public static bool operator ==(DeviceStateValue a, DeviceStateValue b)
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

        public static bool operator !=(DeviceStateValue a, DeviceStateValue b)
        {
            return !(a == b);
        }

        #region ParseBinaryStream
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<DeviceState>(m_State, writer);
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
                // The count argument plays no part; ReadEnum decides how much is read.
                m_State = (DeviceState)TrblSerializeRoot.ReadEnum<DeviceState>(reader);

                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // On failure State keeps its earlier value, because the assignment above never
                // ran, and Parsed is marked Error before the exception continues to the caller.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion

        private DeviceState m_State;
    }
}
