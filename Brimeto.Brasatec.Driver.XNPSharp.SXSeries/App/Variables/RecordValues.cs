using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace App.Variables
{
    /// <summary>
    /// Value of the clock, position and velocity variables. No caller reads its content, so it
    /// carries no field of its own; values of this type are equal when their types are.
    /// </summary>
    [Data]
    internal class CompoundValue : DeviceValueType
    {
        public override ushort Type_Id { get { return 0; } }

        public override bool Equals(object obj) { return obj != null && obj.GetType() == GetType(); }

        public override int GetHashCode() { return 0; }
    }

    /// <summary>
    /// Header record of an image, a video frame, a file entry or a panorama update. No caller reads
    /// its content, so it carries no field of its own.
    /// </summary>
    [Data]
    internal class ComplexRecord : CompoundValue
    {
    }

    /// <summary>
    /// Time stamp of the bounce events. No caller reads its content, so it carries no field of its own.
    /// </summary>
    [Data]
    internal class BounceTimestamp : CompoundValue
    {
    }

    /// <summary>
    /// Record of RecordVariable: one TD64.
    /// </summary>
    [Data]
    internal class DoubleValue : DeviceValueType
    {
        private TD64 value = new TD64();

        public override ushort Type_Id { get { return 0; } }

        public TD64 Value { get { return value; } set { this.value = value; } }

        public override bool Equals(object obj)
        {
            DoubleValue other = obj as DoubleValue;
            return other != null && value.Equals(other.value);
        }

        public override int GetHashCode() { return 0; }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            value.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TD64>(reader, out value);
            Parsed = ParsedStatus.Ok;
        }
    }
}
