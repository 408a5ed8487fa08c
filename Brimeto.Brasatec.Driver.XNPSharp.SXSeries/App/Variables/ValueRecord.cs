/*
 * Holds a record of a TD32 scale, a TU32 total and a nested AngleTripleValue, and serializes them
 * in that order. ParseBinaryStream reads the same three values back in the same order, and
 * equality compares all three.
 */
using System;

namespace App.Variables
{
	[global::Brimeto.Types.DataAttribute()]
	internal class ValueRecord : global::Brimeto.Types.Devices.DeviceValueType
	{
		private global::Brimeto.Types.TD32 scale;

		private global::Brimeto.Types.TU32 total;

		private AngleTripleValue stamp;

		/// <summary>
		/// Must stay equal to the value Type_Id returns.
		/// </summary>
		public const ushort RecordId = 6928;

		public ValueRecord()
		{
			this.scale = new global::Brimeto.Types.TD32();
			this.total = new global::Brimeto.Types.TU32();
			this.stamp = new AngleTripleValue();
		}
		public ValueRecord(global::Brimeto.Types.TD32 scale, global::Brimeto.Types.TU32 total, AngleTripleValue stamp)
		{
			this.scale = scale;
			this.total = total;
			this.stamp = stamp;
		}
		public global::Brimeto.Types.TD32 Scale
		{
			get
			{
				return this.scale;
			}
			set
			{
				this.scale = value;
			}
		}
		public global::Brimeto.Types.TU32 Total
		{
			get
			{
				return this.total;
			}
			set
			{
				this.total = value;
			}
		}
		public AngleTripleValue Stamp
		{
			get
			{
				return this.stamp;
			}
			set
			{
				this.stamp = value;
			}
		}
		public override ushort Type_Id
		{
			get
			{
				return 6928;
			}
		}

		/// <summary>
		/// Returns one constant for all instances, which keeps it consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			if ((object)obj == null) {
				return false;
			}
			// Only an object of exactly this type is compared field by field; other types go to
			// base.Equals.
			if (obj.GetType() == typeof(ValueRecord)) {
				ValueRecord other = (ValueRecord)obj;
				if (!((object)this.scale).Equals((object)other.scale)) {
					return false;
				}
				if (!((object)this.total).Equals((object)other.total)) {
					return false;
				}
				if (!((object)this.stamp).Equals((object)other.stamp)) {
					return false;
				}

				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator == (ValueRecord left, ValueRecord right)
		{
			if ((object)left == null) {
				if ((object)right == null) {
					return true;
				}
				return false;
			}

			return left.Equals((object)right);
		}
		public static bool operator !=(ValueRecord left, ValueRecord right)
		{
			return !(left == right);
		}
		/// <summary>
		/// Writes scale, total and then stamp; an exception is rethrown as is, with earlier bytes
		/// left in the writer.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
			try {
				((global::Brimeto.Types.Devices.DeviceValueType)this.scale).ToBinaryStream(writer);
				((global::Brimeto.Types.Devices.DeviceValueType)this.total).ToBinaryStream(writer);
				this.stamp.ToBinaryStream(writer);
				return;
			}
			catch (global::System.Exception) {
				throw;
			}
		}

		/// <summary>
		/// Has no exception handling, so a failure from UnPack propagates and leaves Parsed as it
		/// was, while fields read before it keep their new values.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
		{
			global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TD32>(reader, out this.scale);
			global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.total);
			global::Brimeto.Types.Globals.UnPack<AngleTripleValue>(reader, out this.stamp);
			// Sets Complete here, whereas StatusRecord and ExtendedStatusRecord set Success after
			// a full parse.
			Parsed = global::Brimeto.Types.ParsedStatus.Complete;
		}
	}
}
