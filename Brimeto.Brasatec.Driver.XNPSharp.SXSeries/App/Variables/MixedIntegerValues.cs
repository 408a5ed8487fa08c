/*
 * Holds two TS16 and two TS32 values as device data type 1027. Equals compares the four fields in
 * declaration order and stops at the first mismatch, and the operators handle null before routing
 * through Equals. ToBinaryStream and ParseBinaryStream share one layout: both shorts, then both
 * ints. Reordering fields in one serializer but not the other would misread every value after the
 * change.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	/// <summary>
	/// Two 16-bit and two 32-bit signed integers.
	/// </summary>
	[Data]
	internal class MixedIntegerValues : DeviceValueType
	{
		private TS16 firstShort;
		private TS16 secondShort;
		private TS32 firstInt;
		private TS32 secondInt;
		/// <summary>
		/// Same number Type_Id returns; keep the two equal.
		/// </summary>
		public const ushort MixedTypeCode = 1027;
		public MixedIntegerValues()
		{
			this.firstShort = new TS16();
			this.secondShort = new TS16();
			this.firstInt = new TS32();
			this.secondInt = new TS32();
		}
		public MixedIntegerValues(TS16 firstShort, TS16 secondShort, TS32 firstInt, TS32 secondInt)
		{
			this.firstShort = firstShort;
			this.secondShort = secondShort;
			this.firstInt = firstInt;
			this.secondInt = secondInt;
		}
		public TS16 FirstShort
		{
			get
			{
				return this.firstShort;
			}
			set
			{
				this.firstShort = value;
			}
		}
		public TS16 SecondShort
		{
			get
			{
				return this.secondShort;
			}
			set
			{
				this.secondShort = value;
			}
		}
		public TS32 FirstInt
		{
			get
			{
				return this.firstInt;
			}
			set
			{
				this.firstInt = value;
			}
		}
		public TS32 SecondInt
		{
			get
			{
				return this.secondInt;
			}
			set
			{
				this.secondInt = value;
			}
		}
		public override ushort Type_Id
		{
			get
			{
				return 1027;
			}
		}
		/// <summary>
		/// Every instance hashes to 0, so the hash stays consistent with Equals while setters
		/// change the fields, and hashed collections tell instances apart only through Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// An object of any other type, subclasses included, is passed to the base comparison
			// instead of being compared field by field.
			if (obj.GetType() != typeof(MixedIntegerValues))
			{
				return base.Equals(obj);
			}
			MixedIntegerValues other = (MixedIntegerValues)obj;
			if (!this.firstShort.Equals((object)other.firstShort))
			{
				return false;
			}
			if (!this.secondShort.Equals((object)other.secondShort))
			{
				return false;
			}
			if (!this.firstInt.Equals((object)other.firstInt))
			{
				return false;
			}
			return this.secondInt.Equals((object)other.secondInt);
		}
		public static bool operator ==(MixedIntegerValues left, MixedIntegerValues right)
		{
			// Both null gives true, and a null left with a non-null right gives false; otherwise
			// Equals decides, returning false when right is null.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals((object)right);
		}
		public static bool operator !=(MixedIntegerValues left, MixedIntegerValues right)
		{
			return !(left == right);
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The shorts are written before the ints, and ParseBinaryStream relies on this
				// layout.
				this.firstShort.ToBinaryStream(writer);
				this.secondShort.ToBinaryStream(writer);
				this.firstInt.ToBinaryStream(writer);
				this.secondInt.ToBinaryStream(writer);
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
				Globals.UnPack<TS16>(reader, out this.firstShort);
				Globals.UnPack<TS16>(reader, out this.secondShort);
				Globals.UnPack<TS32>(reader, out this.firstInt);
				Globals.UnPack<TS32>(reader, out this.secondInt);
				// Set only after all four reads succeed; on failure, fields read earlier keep
				// their new values, the status becomes Failed, and the exception is rethrown.
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
