/*
 * Stores three TD64 values as one device value with type code 0x1B09 and converts it to and from a
 * binary stream. The stream layout is primary, secondary and tertiary back to back, which
 * PairedValue also relies on, since it writes one of these as its body. Equality compares the
 * three values in order, and a finished parse sets Parsed.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DataAttribute]
	internal class Td64TripleValue : DeviceValueType
	{
		public const ushort TypeCode = 0x1B09;
		private TD64 primaryValue;
		private TD64 secondaryValue;
		private TD64 tertiaryValue;
		public TD64 PrimaryValue
		{
			get
			{
				return primaryValue;
			}
			set
			{
				primaryValue = value;
			}
		}

		public TD64 SecondaryValue
		{
			get
			{
				return secondaryValue;
			}
			set
			{
				secondaryValue = value;
			}
		}

		public TD64 TertiaryValue
		{
			get
			{
				return tertiaryValue;
			}
			set
			{
				tertiaryValue = value;
			}
		}

		/// <summary>
		/// Returns the same number as TypeCode, so the two need to stay in step.
		/// </summary>
		public override ushort Type_Id => 0x1B09;

		public Td64TripleValue()
		{
			// Uses TD64's parameterless constructor for each slot, while Td64SextupleValue builds
			// its slots from 0.0.
			primaryValue = new TD64();
			secondaryValue = new TD64();
			tertiaryValue = new TD64();
		}

		public Td64TripleValue(TD64 primary, TD64 secondary, TD64 tertiary)
		{
			primaryValue = primary;
			secondaryValue = secondary;
			tertiaryValue = tertiary;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj != null && obj.GetType() == typeof(Td64TripleValue))
			{
				Td64TripleValue other = (Td64TripleValue)obj;
				// Only an exact Td64TripleValue is compared slot by slot; the first unequal pair
				// returns false, and any other object goes to the base class.
				if (!primaryValue.Equals(other.primaryValue))
				{
					return false;
				}
				if (!secondaryValue.Equals(other.secondaryValue))
				{
					return false;
				}
				if (!tertiaryValue.Equals(other.tertiaryValue))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Td64TripleValue left, Td64TripleValue right)
		{
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(Td64TripleValue left, Td64TripleValue right)
		{
			return !(left == right);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				primaryValue.ToBinaryStream(writer);
				secondaryValue.ToBinaryStream(writer);
				tertiaryValue.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// Reads the three values in the order ToBinaryStream writes them; an exception from
			// any read propagates here without changing Parsed.
			Globals.UnPack<TD64>(reader, out primaryValue);
			Globals.UnPack<TD64>(reader, out secondaryValue);
			Globals.UnPack<TD64>(reader, out tertiaryValue);
			// Sets Complete instead of ParsingSuccessful, and only after all three reads have
			// returned.
			Parsed = ParsedStatus.Complete;
		}
	}
}
