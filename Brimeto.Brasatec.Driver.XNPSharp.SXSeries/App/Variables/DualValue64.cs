/*
 * Holds two TD64 values as device data type 1025, compares them field by field, and serializes
 * them first then second.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	/// <summary>
	/// A pair of doubles.
	/// </summary>
	[Data]
	internal class DualValue64 : DeviceValueType
	{
		private TD64 first;
		private TD64 second;
		/// <summary>
		/// Matches the number Type_Id returns.
		/// </summary>
		public const ushort PairTypeCode = 1025;
		public DualValue64()
		{
			this.first = new TD64(0.0);
			this.second = new TD64(0.0);
		}
		public DualValue64(TD64 first, TD64 second)
		{
			this.first = first;
			this.second = second;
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
		public override ushort Type_Id
		{
			get
			{
				return 1025;
			}
		}
		/// <summary>
		/// A constant hash keeps equal instances hashing alike even after the setters change their
		/// fields.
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
			// Objects of any other type, subclasses included, go to the base comparison instead of
			// the field comparison.
			if (obj.GetType() != typeof(DualValue64))
			{
				return base.Equals(obj);
			}
			DualValue64 other = (DualValue64)obj;
			if (!this.first.Equals((object)other.first))
			{
				return false;
			}
			return this.second.Equals((object)other.second);
		}
		public static bool operator ==(DualValue64 left, DualValue64 right)
		{
			// Two nulls are equal, and a null left with a non-null right is not; a non-null left
			// delegates to Equals, which returns false for a null right.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals((object)right);
		}
		public static bool operator !=(DualValue64 left, DualValue64 right)
		{
			return !(left == right);
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.first.ToBinaryStream(writer);
				this.second.ToBinaryStream(writer);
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
				// Reads in the order ToBinaryStream writes; a failed read marks the value Failed
				// and rethrows.
				Globals.UnPack<TD64>(reader, out this.first);
				Globals.UnPack<TD64>(reader, out this.second);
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
