/*
 * Holds one device record made of six numeric fields of types TU16 and TS16 and a nested
 * CameraRecord, and converts it to and from a binary stream. ToBinaryStream and ParseBinaryStream
 * walk the fields in the same declared order, which defines the byte layout, so a field added to
 * one must be added to the other at the same position. Equality is decided field by field, and the
 * type number appears both as RecordId and in Type_Id.
 */
using System;

namespace App.Variables
{
	[global::Brimeto.Types.DataAttribute()]
	internal class StatusRecord : global::Brimeto.Types.Devices.DeviceValueType
	{
		private global::Brimeto.Types.TU16 flags;

		private global::Brimeto.Types.TU16 count;

		private global::Brimeto.Types.TS16 offset;

		private global::Brimeto.Types.TS16 delta;

		private global::Brimeto.Types.TU16 level;

		private global::Brimeto.Types.TU16 mode;

		private CameraRecord details;

		/// <summary>
		/// Kept equal to the number Type_Id returns; the two are separate literals that must be
		/// updated together.
		/// </summary>
		public const ushort RecordId = 6927;

		/// <summary>
		/// Creates a default instance for each field so a new record can be written or compared
		/// right away.
		/// </summary>
		public StatusRecord()
		{
			this.flags = new global::Brimeto.Types.TU16();
			this.count = new global::Brimeto.Types.TU16();
			this.offset = new global::Brimeto.Types.TS16();
			this.delta = new global::Brimeto.Types.TS16();
			this.level = new global::Brimeto.Types.TU16();
			this.mode = new global::Brimeto.Types.TU16();
			this.details = new CameraRecord();
		}
		/// <summary>
		/// Stores each argument as given without validation; a null here surfaces later as an
		/// exception in ToBinaryStream or Equals.
		/// </summary>
		public StatusRecord(global::Brimeto.Types.TU16 flags, global::Brimeto.Types.TU16 count, global::Brimeto.Types.TS16 offset, global::Brimeto.Types.TS16 delta, global::Brimeto.Types.TU16 level, global::Brimeto.Types.TU16 mode, CameraRecord details)
		{
			this.flags = flags;
			this.count = count;
			this.offset = offset;
			this.delta = delta;
			this.level = level;
			this.mode = mode;
			this.details = details;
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
		public override ushort Type_Id
		{
			get
			{
				return 6927;
			}
		}

		/// <summary>
		/// Every instance returns the same hash, so records that are equal always agree on it.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// Null never matches, and only an object of exactly this type gets the field-by-field
		/// comparison, which stops at the first difference.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((object)obj == null) {
				return false;
			}
			if (obj.GetType() == typeof(StatusRecord)) {
				StatusRecord other = (StatusRecord)obj;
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
				if (!((object)this.details).Equals((object)other.details)) {
					return false;
				}

				return true;
			}
			// Any other type, including a subclass, is judged by the base class Equals.
			return base.Equals(obj);
		}
		/// <summary>
		/// Returns true when both sides are null and false when only the left is; otherwise Equals
		/// decides, which handles a null right side.
		/// </summary>
		public static bool operator == (StatusRecord left, StatusRecord right)
		{
			if ((object)left == null) {
				if ((object)right == null) {
					return true;
				}
				return false;
			}

			return left.Equals((object)right);
		}
		public static bool operator !=(StatusRecord left, StatusRecord right)
		{
			return !(left == right);
		}
		/// <summary>
		/// Writes the six numeric fields first and details last, the order ParseBinaryStream reads
		/// back.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
			// Exceptions are rethrown unchanged, and output already written before the failure is
			// not removed from the writer.
			try {
				((global::Brimeto.Types.Devices.DeviceValueType)this.flags).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.count).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.offset).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.delta).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.level).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.mode).ToBinaryStream(writer);
				this.details.ToBinaryStream(writer);
				return;
			}
			catch (global::System.Exception) {
				throw;
			}
		}
		/// <summary>
		/// Reads the seven fields in write order, replacing the current values as it goes.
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
				// Reached only when all seven fields were read without an exception.
				base.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				return;
			}
			catch (global::System.Exception) {
				// Records the failure before rethrowing; fields read before the failure keep their
				// new values.
				base.Parsed = global::Brimeto.Types.ParsedStatus.Error;
				throw;
			}
		}
	}
}
