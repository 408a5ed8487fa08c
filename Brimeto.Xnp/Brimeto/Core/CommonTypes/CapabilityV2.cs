/*
 * Describes one capability as a DeviceValueType made of a CapabilityType, a TU16 id, three
 * CapabilityStatus values, three TStringA texts, a TArray of TU16 dependency ids and a reporting
 * DeviceInstance. ToBinaryStream writes the ten fields in declaration order. The enums go through
 * TrblSerializeRoot.WriteEnum and the other fields serialize themselves. ParseBinaryStream reads
 * the fields back in the same order, so adding or moving a field means changing both methods
 * together. Equality is checked field by field for exact CapabilityV2 instances.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    [Data]
    internal class CapabilityV2 : DeviceValueType
    {
        CapabilityType type;
        TU16 id;
        CapabilityStatus valid;
        CapabilityStatus factoryCalibrated;
        CapabilityStatus userCalibrated;
        TStringA name;
        TStringA revision;
        TStringA serial;
        TArray<TU16> dependencies;
        DeviceInstance reporter;

        public const ushort TypeId = 0x40;
        /// <summary>
        /// A default instance starts with type None, every status set to InvalidValue and every
        /// other field as a fresh empty value, so no field is null before parsing or writing.
        /// </summary>
        public CapabilityV2()
        {
            type = CapabilityType.None;
            id = new TU16();
            valid = CapabilityStatus.InvalidValue;
            factoryCalibrated = CapabilityStatus.InvalidValue;
            userCalibrated = CapabilityStatus.InvalidValue;
            name = new TStringA();
            revision = new TStringA();
            serial = new TStringA();
            dependencies = new TArray<TU16>();
            reporter = new DeviceInstance();
        }

        public CapabilityV2(CapabilityType type, TU16 id, CapabilityStatus valid, CapabilityStatus factoryCalibrated, CapabilityStatus userCalibrated, TStringA name, TStringA revision, TStringA serial, TArray<TU16> dependencies, DeviceInstance reporter)
        {
            this.type = type;
            this.id = id;
            this.valid = valid;
            this.factoryCalibrated = factoryCalibrated;
            this.userCalibrated = userCalibrated;
            this.name = name;
            this.revision = revision;
            this.serial = serial;
            this.dependencies = dependencies;
            this.reporter = reporter;

        }

        // Current capability type
        public CapabilityType Type { get { return type; } set { type = value; } }
        // Current capability ID
        public TU16 Id { get { return id; } set { id = value; } }
        // Current capability valid status
        public CapabilityStatus Valid { get { return valid; } set { valid = value; } }
        // Current capability factory calibrated status
        public CapabilityStatus FactoryCalibrated { get { return factoryCalibrated; } set { factoryCalibrated = value; } }
        // Current capability user calibrated status
        public CapabilityStatus UserCalibrated { get { return userCalibrated; } set { userCalibrated = value; } }
        // Current capability name
        public TStringA Name { get { return name; } set { name = value; } }
        // Current capability revision
        public TStringA Revision { get { return revision; } set { revision = value; } }
        // Current capability serial
        public TStringA Serial { get { return serial; } set { serial = value; } }
        // Current capability dependencies
        public TU16[] Dependencies { get { return (TU16[])dependencies; } set { dependencies = (TArray<TU16>)value; } }
        // Current capability reporter
        public DeviceInstance Reporter { get { return reporter; } set { reporter = value; } }

        public override ushort Type_Id { get { return TypeId; } }

        /// <summary>
        /// Returns the same constant for every instance, so instances that Equals treats as equal
        /// always share a hash code, whatever their fields hold.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            // Null gives false, and any object whose runtime type is not exactly CapabilityV2 goes
            // to base.Equals. Otherwise the ten fields are compared in declaration order,
            // including the dependency array and the reporter, and the first field that differs
            // returns false.
            return obj == null ? false
                : obj.GetType() != typeof(CapabilityV2) ? base.Equals(obj)
                : !this.type.Equals(((CapabilityV2)obj).type) ? false
                : !this.id.Equals(((CapabilityV2)obj).id) ? false
                : !this.valid.Equals(((CapabilityV2)obj).valid) ? false
                : !this.factoryCalibrated.Equals(((CapabilityV2)obj).factoryCalibrated) ? false
                : !this.userCalibrated.Equals(((CapabilityV2)obj).userCalibrated) ? false
                : !this.name.Equals(((CapabilityV2)obj).name) ? false
                : !this.revision.Equals(((CapabilityV2)obj).revision) ? false
                : !this.serial.Equals(((CapabilityV2)obj).serial) ? false
                : !this.dependencies.Equals(((CapabilityV2)obj).dependencies) ? false
                : !this.reporter.Equals(((CapabilityV2)obj).reporter) ? false
                : true;
        }

        public static bool operator ==(CapabilityV2 a, CapabilityV2 b)
        {
            // The cast to object compares references without calling this operator again, so two
            // nulls are equal and a null left side never equals a non-null right side.
            if (a as object == null)
                return b as object == null;
            return a.Equals(b);
        }
        public static bool operator !=(CapabilityV2 a, CapabilityV2 b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum fields use WriteEnum instead of a ToBinaryStream of their own, so
                // ParseBinaryStream must read each one with ReadEnum of the same enum type at the
                // same position.
                TrblSerializeRoot.WriteEnum<CapabilityType>(type, writer);
                id.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<CapabilityStatus>(valid, writer);
                TrblSerializeRoot.WriteEnum<CapabilityStatus>(factoryCalibrated, writer);
                TrblSerializeRoot.WriteEnum<CapabilityStatus>(userCalibrated, writer);
                name.ToBinaryStream(writer);
                revision.ToBinaryStream(writer);
                serial.ToBinaryStream(writer);
                { var tmp = dependencies; tmp.ToBinaryStream(writer); }
                // The reporter is written last, after the dependency array, which matches the last
                // UnPack in ParseBinaryStream.
                reporter.ToBinaryStream(writer);
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Parsed becomes Complete only once all ten fields are read. Any exception marks it Failed
        /// and is then rethrown, and fields read before the failure keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The read order here is the wire layout: type, id, the three statuses, name,
                // revision, serial, dependencies, reporter.
                type = (CapabilityType)TrblSerializeRoot.ReadEnum<CapabilityType>(reader);
                Globals.UnPack(reader, out id);
                valid = (CapabilityStatus)TrblSerializeRoot.ReadEnum<CapabilityStatus>(reader);
                factoryCalibrated = (CapabilityStatus)TrblSerializeRoot.ReadEnum<CapabilityStatus>(reader);
                userCalibrated = (CapabilityStatus)TrblSerializeRoot.ReadEnum<CapabilityStatus>(reader);
                Globals.UnPack(reader, out name);
                Globals.UnPack(reader, out revision);
                Globals.UnPack(reader, out serial);
                Globals.UnPack(reader, out dependencies);
                Globals.UnPack(reader, out reporter);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

    }
}
