/*
 * Holds a four-part version number of major, minor, build and revision as a value object with
 * field-wise equality and binary round-tripping. ToBinaryStream writes the four numbers in that
 * order and ParseBinaryStream reads them back in the same order, so both methods must stay in
 * step. Parsed becomes Complete after a full read or Failed when any read throws, and the
 * exception is always passed on. The equality operators build on Equals.
 */
namespace Brimeto.Core.CommonTypes
{
    [Brimeto.Types.Data]
    internal partial class VersionNumber : Brimeto.Types.Devices.DeviceValueType
    {
        /// <summary>
        /// Declared in wire order; each part is compared and serialised in this sequence.
        /// </summary>
        private Brimeto.Types.TU32 _major;
        private Brimeto.Types.TU32 _minor;
        private Brimeto.Types.TU32 _build;
        private Brimeto.Types.TU32 _revision;
        /// <summary>
        /// Exposed through Type_Id and distinct from the 53, 56 and 57 used by the other classes
        /// here.
        /// </summary>
        public const ushort TypeId = 55;
        /// <summary>
        /// Gives all four parts new default values so none starts null.
        /// </summary>
        public VersionNumber()
        {
            this._major = new Brimeto.Types.TU32();
            this._minor = new Brimeto.Types.TU32();
            this._build = new Brimeto.Types.TU32();
            this._revision = new Brimeto.Types.TU32();
        }
        /// <summary>
        /// Stores the parts as given, with no range or null checks.
        /// </summary>
        public VersionNumber(Brimeto.Types.TU32 major, Brimeto.Types.TU32 minor, Brimeto.Types.TU32 build, Brimeto.Types.TU32 revision)
        {
            this._major = major;
            this._minor = minor;
            this._build = build;
            this._revision = revision;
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
        public Brimeto.Types.TU32 Build
        {
            get
            {
                return this._build;
            }
            set
            {
                this._build = value;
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
        /// A constant 0, so equal versions always share a hash code whatever their parts.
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
            // Requires the exact type; subclass instances and other objects go to base.Equals.
            if ((obj.GetType() == typeof(VersionNumber)))
            {
                VersionNumber b = ((VersionNumber)(obj));
                if ((this._major.Equals(b._major) == false))
                {
                    return false;
                }
                if ((this._minor.Equals(b._minor) == false))
                {
                    return false;
                }
                if ((this._build.Equals(b._build) == false))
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
        /// Both null gives true, a null left side alone gives false, and every other case uses
        /// Equals.
        /// </summary>
        public static bool operator ==(VersionNumber a, VersionNumber b)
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
        public static bool operator !=(VersionNumber a, VersionNumber b)
        {
            return (!(a == b));
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this._major.ToBinaryStream(writer);
                this._minor.ToBinaryStream(writer);
                this._build.ToBinaryStream(writer);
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
                Brimeto.Types.Globals.UnPack(reader, out this._major);
                Brimeto.Types.Globals.UnPack(reader, out this._minor);
                Brimeto.Types.Globals.UnPack(reader, out this._build);
                Brimeto.Types.Globals.UnPack(reader, out this._revision);
                // Set only once all four parts are read.
                this.Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Parts read before the failure already hold new values; Parsed marks the object
                // Failed and the exception is rethrown.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
