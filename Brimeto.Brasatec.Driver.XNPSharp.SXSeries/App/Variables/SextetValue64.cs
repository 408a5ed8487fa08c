/*
 * Holds six TD64 values as device data type 1026. They are compared field by field and serialized
 * first through sixth. The parameterless constructor sets third and sixth to 1.0 and the rest to
 * 0.0, so a default instance is not all zeros. Equals returns false at the first differing field,
 * and the == operator handles nulls before delegating to it. Reading and writing share one field
 * order, so both must change together.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	/// <summary>
	/// Six doubles.
	/// </summary>
	[Data]
	internal class SextetValue64 : DeviceValueType
	{
		private TD64 first;
		private TD64 second;
		private TD64 third;
		private TD64 fourth;
		private TD64 fifth;
		private TD64 sixth;
		/// <summary>
		/// Matches the number Type_Id returns.
		/// </summary>
		public const ushort SextetTypeCode = 1026;
		public SextetValue64()
		{
			// Defaults are 0.0 for first, second, fourth and fifth and 1.0 for third and sixth, so
			// a default instance is not equal to one built from six zero values.
			this.first = new TD64(0.0);
			this.second = new TD64(0.0);
			this.third = new TD64(1.0);
			this.fourth = new TD64(0.0);
			this.fifth = new TD64(0.0);
			this.sixth = new TD64(1.0);
		}
		public SextetValue64(TD64 first, TD64 second, TD64 third, TD64 fourth, TD64 fifth, TD64 sixth)
		{
			this.first = first;
			this.second = second;
			this.third = third;
			this.fourth = fourth;
			this.fifth = fifth;
			this.sixth = sixth;
		}
		public TD64 First
		{
			get
			{
				return this.first;
			}
			set
			{
				this.first = value;
			}
		}
		public TD64 Second
		{
			get
			{
				return this.second;
			}
			set
			{
				this.second = value;
			}
		}
		public TD64 Third
		{
			get
			{
				return this.third;
			}
			set
			{
				this.third = value;
			}
		}
		public TD64 Fourth
		{
			get
			{
				return this.fourth;
			}
			set
			{
				this.fourth = value;
			}
		}
		public TD64 Fifth
		{
			get
			{
				return this.fifth;
			}
			set
			{
				this.fifth = value;
			}
		}
		public TD64 Sixth
		{
			get
			{
				return this.sixth;
			}
			set
			{
				this.sixth = value;
			}
		}
		public override ushort Type_Id
		{
			get
			{
				return 1026;
			}
		}
		/// <summary>
		/// A constant hash stays consistent with Equals even after setters change the fields,
		/// because equal instances always hash alike.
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
			// Objects of other types, subclasses included, use the base comparison rather than the
			// six-field check.
			if (obj.GetType() != typeof(SextetValue64))
			{
				return base.Equals(obj);
			}
			SextetValue64 other = (SextetValue64)obj;
			if (!this.first.Equals((object)other.first))
			{
				return false;
			}
			if (!this.second.Equals((object)other.second))
			{
				return false;
			}
			if (!this.third.Equals((object)other.third))
			{
				return false;
			}
			if (!this.fourth.Equals((object)other.fourth))
			{
				return false;
			}
			if (!this.fifth.Equals((object)other.fifth))
			{
				return false;
			}
			return this.sixth.Equals((object)other.sixth);
		}
		public static bool operator ==(SextetValue64 left, SextetValue64 right)
		{
			// Two nulls compare equal, and a null left with a non-null right does not; a non-null
			// left defers to Equals, which returns false for null.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals((object)right);
		}
		public static bool operator !=(SextetValue64 left, SextetValue64 right)
		{
			return !(left == right);
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.first.ToBinaryStream(writer);
				this.second.ToBinaryStream(writer);
				this.third.ToBinaryStream(writer);
				this.fourth.ToBinaryStream(writer);
				this.fifth.ToBinaryStream(writer);
				this.sixth.ToBinaryStream(writer);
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
				// Reads the six values in the order ToBinaryStream writes them; an exception marks
				// the value Failed and is rethrown, and fields already read keep their new values.
				Globals.UnPack<TD64>(reader, out this.first);
				Globals.UnPack<TD64>(reader, out this.second);
				Globals.UnPack<TD64>(reader, out this.third);
				Globals.UnPack<TD64>(reader, out this.fourth);
				Globals.UnPack<TD64>(reader, out this.fifth);
				Globals.UnPack<TD64>(reader, out this.sixth);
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
