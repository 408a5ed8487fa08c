/*
 * Holds a package version as a tag string plus major, minor and revision numbers, with field-wise
 * equality and binary serialisation. ToBinaryStream writes the tag, major, minor and revision in
 * that order, and ParseBinaryStream reads them back in the same order. Parsed becomes Complete
 * after a full read, or Failed when a read throws. Unlike VersionNumber it carries a tag and has
 * no build number, so the two stream layouts differ.
 */
namespace Brimeto.Core.CommonTypes
{
    [Brimeto.Types.Data]
    internal partial class PackageVersion : Brimeto.Types.Devices.DeviceValueType
    {
        /// <summary>
        /// First on the stream, ahead of the three numbers.
        /// </summary>
        private Brimeto.Types.TStringA _tag;
        private Brimeto.Types.TU32 _major;
        private Brimeto.Types.TU32 _minor;
        private Brimeto.Types.TU32 _revision;
        /// <summary>
        /// Returned by Type_Id, so the object identifies itself as this class when handled as a
        /// DeviceValueType.
        /// </summary>
        public const ushort TypeId = 56;
        /// <summary>
        /// Starts every field with a new default value rather than null.
        /// </summary>
        public PackageVersion()
        {
            this._tag = new Brimeto.Types.TStringA();
            this._major = new Brimeto.Types.TU32();
            this._minor = new Brimeto.Types.TU32();
            this._revision = new Brimeto.Types.TU32();
        }
        /// <summary>
        /// Stores the four arguments as given, in wire order.
        /// </summary>
        public PackageVersion(Brimeto.Types.TStringA tag, Brimeto.Types.TU32 major, Brimeto.Types.TU32 minor, Brimeto.Types.TU32 revision)
        {
            this._tag = tag;
            this._major = major;
            this._minor = minor;
            this._revision = revision;
        }
        public Brimeto.Types.TStringA Tag
        {
            get
            {
                return this._tag;
            }
            set
            {
                this._tag = value;
            }
        }
        public Brimeto.Types.TU32 Major
        {
            get
            {
                return this._major;
            }
            set
            {
                this._major = value;
            }
        }
        public Brimeto.Types.TU32 Minor
        {
            get
            {
                return this._minor;
            }
            set
            {
                this._minor = value;
            }
        }
        public Brimeto.Types.TU32 Revision
        {
            get
            {
                return this._revision;
            }
            set
            {
                this._revision = value;
            }
        }
        public override ushort Type_Id
        {
            get
            {
                return TypeId;
            }
        }
        /// <summary>
        /// A constant 0 means every instance shares one hash code, so equal instances always match
        /// on it.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // Exact type match only; anything else is passed to base.Equals.
            if ((obj.GetType() == typeof(PackageVersion)))
            {
                PackageVersion b = ((PackageVersion)(obj));
                // The tag is compared first, so two versions with the same numbers but different
                // tags are unequal.
                if ((this._tag.Equals(b._tag) == false))
                {
                    return false;
                }
                if ((this._major.Equals(b._major) == false))
                {
                    return false;
                }
                if ((this._minor.Equals(b._minor) == false))
                {
                    return false;
                }
                if ((this._revision.Equals(b._revision) == false))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Returns true for two nulls and false for a null left side; otherwise it defers to
        /// Equals, which returns false for a null right side.
        /// </summary>
        public static bool operator ==(PackageVersion a, PackageVersion b)
        {
            if ((((object)(a)) == null)
                        && (((object)(b)) == null))
            {
                return true;
            }
            if ((((object)(a)) == null))
            {
                return false;
            }
            return a.Equals(((object)(b)));
        }
        public static bool operator !=(PackageVersion a, PackageVersion b)
        {
            return (!(a == b));
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The order here is the wire format, and ParseBinaryStream must read in the same
                // sequence.
                this._tag.ToBinaryStream(writer);
                this._major.ToBinaryStream(writer);
                this._minor.ToBinaryStream(writer);
                this._revision.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reading the tag first mirrors ToBinaryStream; any change in order would shift
                // every later value.
                Brimeto.Types.Globals.UnPack(reader, out this._tag);
                Brimeto.Types.Globals.UnPack(reader, out this._major);
                Brimeto.Types.Globals.UnPack(reader, out this._minor);
                Brimeto.Types.Globals.UnPack(reader, out this._revision);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Fields read before the failure stay overwritten, so Parsed tells the caller the
                // object is incomplete before the exception is rethrown.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
