/*
 * Holds one device record made of six numeric fields of types TU16 and TS16 followed by four
 * nested value objects, and converts it to and from a binary stream. ToBinaryStream writes the
 * fields in declaration order and ParseBinaryStream reads them back in the same order, so the two
 * methods must change together to keep a round trip intact. Equality compares every field, and the
 * record's type number is given both by RecordId and by the Type_Id override. Its first seven
 * fields match StatusRecord in type and order, with header, footer and extras appended after
 * details.
 */
using System;

namespace App.Variables
{
	/// <summary>
	/// Because of the Obsolete attribute, the compiler warns at each use of this class; at run time
	/// it behaves normally.
	/// </summary>
	[global::System.Obsolete()]
	[global::Brimeto.Types.DataAttribute()]
	internal class ExtendedStatusRecord : global::Brimeto.Types.Devices.DeviceValueType
	{
		private global::Brimeto.Types.TU16 flags;

		private global::Brimeto.Types.TU16 count;

		private global::Brimeto.Types.TS16 offset;

		private global::Brimeto.Types.TS16 delta;

		private global::Brimeto.Types.TU16 level;

		private global::Brimeto.Types.TU16 mode;

		private CameraRecord details;

		private ModeSettingValue header;

		private AxisStatusValue footer;

		private CameraSummary extras;

		/// <summary>
		/// Must equal the value returned by Type_Id, since the two are written separately and
		/// changing one means changing the other.
		/// </summary>
		public const ushort RecordId = 6926;

		/// <summary>
		/// Gives every field a fresh default instance, so serialization and Equals can run on a new
		/// record without meeting a null field.
		/// </summary>
		public ExtendedStatusRecord()
		{
			this.flags = new global::Brimeto.Types.TU16();
			this.count = new global::Brimeto.Types.TU16();
			this.offset = new global::Brimeto.Types.TS16();
			this.delta = new global::Brimeto.Types.TS16();
			this.level = new global::Brimeto.Types.TU16();
			this.mode = new global::Brimeto.Types.TU16();
			this.details = new CameraRecord();
			this.header = new ModeSettingValue();
			this.footer = new AxisStatusValue();
			this.extras = new CameraSummary();
		}
		/// <summary>
		/// Assigns each argument directly with no null check, so a null argument makes a later
		/// ToBinaryStream or Equals call throw.
		/// </summary>
		public ExtendedStatusRecord(global::Brimeto.Types.TU16 flags, global::Brimeto.Types.TU16 count, global::Brimeto.Types.TS16 offset, global::Brimeto.Types.TS16 delta, global::Brimeto.Types.TU16 level, global::Brimeto.Types.TU16 mode, CameraRecord details, ModeSettingValue header, AxisStatusValue footer, CameraSummary extras)
		{
			this.flags = flags;
			this.count = count;
			this.offset = offset;
			this.delta = delta;
			this.level = level;
			this.mode = mode;
			this.details = details;
			this.header = header;
			this.footer = footer;
			this.extras = extras;
		}
		public global::Brimeto.Types.TU16 Flags
		{
			get
			{
				return this.flags;
			}
			set
			{
				this.flags = value;
			}
		}
		public global::Brimeto.Types.TU16 Count
		{
			get
			{
				return this.count;
			}
			set
			{
				this.count = value;
			}
		}
		public global::Brimeto.Types.TS16 Offset
		{
			get
			{
				return this.offset;
			}
			set
			{
				this.offset = value;
			}
		}
		public global::Brimeto.Types.TS16 Delta
		{
			get
			{
				return this.delta;
			}
			set
			{
				this.delta = value;
			}
		}
		public global::Brimeto.Types.TU16 Level
		{
			get
			{
				return this.level;
			}
			set
			{
				this.level = value;
			}
		}
		public global::Brimeto.Types.TU16 Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}
		public CameraRecord Details
		{
			get
			{
				return this.details;
			}
			set
			{
				this.details = value;
			}
		}
		public ModeSettingValue Header
		{
			get
			{
				return this.header;
			}
			set
			{
				this.header = value;
			}
		}
		public AxisStatusValue Footer
		{
			get
			{
				return this.footer;
			}
			set
			{
				this.footer = value;
			}
		}
		public CameraSummary Extras
		{
			get
			{
				return this.extras;
			}
			set
			{
				this.extras = value;
			}
		}
		public override ushort Type_Id
		{
			get
			{
				return 6926;
			}
		}

		/// <summary>
		/// Returns the same value for every instance, which stays consistent with Equals because
		/// records that compare equal always share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// Returns false for null and compares field by field, stopping at the first field that
		/// differs.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((object)obj == null) {
				return false;
			}
			// This is an exact type check, so an instance of a subclass skips the field comparison
			// and falls through to base.Equals.
			if (obj.GetType() == typeof(ExtendedStatusRecord)) {
				ExtendedStatusRecord other = (ExtendedStatusRecord)obj;
				if (!((object)this.flags).Equals((object)other.flags)) {
					return false;
				}
				if (!((object)this.count).Equals((object)other.count)) {
					return false;
				}
				if (!((object)this.offset).Equals((object)other.offset)) {
					return false;
				}
				if (!((object)this.delta).Equals((object)other.delta)) {
					return false;
				}
				if (!((object)this.level).Equals((object)other.level)) {
					return false;
				}
				if (!((object)this.mode).Equals((object)other.mode)) {
					return false;
				}
				// Nested values compare through their own Equals, so equality here goes only as
				// deep as theirs does.
				if (!((object)this.details).Equals((object)other.details)) {
					return false;
				}
				if (!((object)this.header).Equals((object)other.header)) {
					return false;
				}
				if (!((object)this.footer).Equals((object)other.footer)) {
					return false;
				}
				if (!((object)this.extras).Equals((object)other.extras)) {
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}
		/// <summary>
		/// Two nulls are equal, and a null left side never equals a non-null right side; any other
		/// case is decided by Equals, which returns false for a null right side.
		/// </summary>
		public static bool operator == (ExtendedStatusRecord left, ExtendedStatusRecord right)
		{
			if ((object)left == null) {
				if ((object)right == null) {
					return true;
				}
				return false;
			}

			return left.Equals((object)right);
		}
		public static bool operator !=(ExtendedStatusRecord left, ExtendedStatusRecord right)
		{
			return !(left == right);
		}
		/// <summary>
		/// The write order here, six numeric fields and then details, header, footer and extras, is
		/// the byte layout that ParseBinaryStream expects.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
			// The catch only rethrows, so an exception reaches the caller unchanged and any bytes
			// already written stay in the writer.
			try {
				((global::Brimeto.Types.Devices.DeviceValueType)this.flags).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.count).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.offset).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.delta).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.level).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.mode).ToBinaryStream(writer);
				this.details.ToBinaryStream(writer);
				this.header.ToBinaryStream(writer);
				this.footer.ToBinaryStream(writer);
				this.extras.ToBinaryStream(writer);
				return;
			}
			catch (global::System.Exception) {
				throw;
			}
		}
		/// <summary>
		/// Each UnPack call overwrites its field with a value read from the stream, following
		/// exactly the order ToBinaryStream writes.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
		{
			try {
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU16>(reader, out this.flags);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU16>(reader, out this.count);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TS16>(reader, out this.offset);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TS16>(reader, out this.delta);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU16>(reader, out this.level);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU16>(reader, out this.mode);
				global::Brimeto.Types.Globals.UnPack<CameraRecord>(reader, out this.details);
				global::Brimeto.Types.Globals.UnPack<ModeSettingValue>(reader, out this.header);
				global::Brimeto.Types.Globals.UnPack<AxisStatusValue>(reader, out this.footer);
				global::Brimeto.Types.Globals.UnPack<CameraSummary>(reader, out this.extras);
				// Success is set only after all ten fields have been read.
				base.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				return;
			}
			catch (global::System.Exception) {
				// Marks the record as failed before rethrowing; fields unpacked before the failing
				// call keep their new values.
				base.Parsed = global::Brimeto.Types.ParsedStatus.Error;
				throw;
			}
		}
	}
}
