/*
 * Holds one string value as a device data type. Instances compare equal by that string alone, and
 * the string is the only field written to or read from the binary form.
 */
using System;
using System.IO;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Data]
    internal class DefaultWlanKey : Brimeto.Types.Devices.DeviceValueType
    {
        public const ushort TypeId = 64770;
        private Brimeto.Types.TStringA _hexNibbleValue;

        public DefaultWlanKey()
        {
            // The parameterless constructor starts from a fixed default string rather than an
            // empty one.
            _hexNibbleValue = new Brimeto.Types.TStringA("1234567890");
        }

        public DefaultWlanKey(Brimeto.Types.TStringA hexNibbleValue)
        {
            _hexNibbleValue = hexNibbleValue;
        }

        public Brimeto.Types.TStringA HexNibbleValue
        {
            get { return _hexNibbleValue; }
            set { _hexNibbleValue = value; }
        }

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Returns the same value for every instance, which stays consistent with Equals whatever
        /// string is stored.
        /// </summary>
        public override int GetHashCode() { return 0; }

        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            // This is an exact type check: subclasses and other types are not compared by their
            // string but are passed to the base Equals.
            if (obj.GetType() != typeof(Brimeto.Core.WirelessNetworking.DefaultWlanKey))
            {
                return base.Equals(obj);
            }
            Brimeto.Core.WirelessNetworking.DefaultWlanKey other =
                (Brimeto.Core.WirelessNetworking.DefaultWlanKey) obj;
            return _hexNibbleValue.Equals(other._hexNibbleValue);
        }

        public static bool operator ==(DefaultWlanKey a, DefaultWlanKey b)
        {
            // The cast to object keeps the null test from calling this operator again. Two nulls
            // are equal, a null and a non-null are not, and otherwise Equals decides.
            return (null == (object) a) ? (null == (object) b) : a.Equals(b);
        }

        public static bool operator !=(DefaultWlanKey a, DefaultWlanKey b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _hexNibbleValue.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Parsed becomes Complete only after the value has been read; any exception marks
                // it Failed and is rethrown to the caller.
                Brimeto.Types.Globals.UnPack(reader, out _hexNibbleValue);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
