/*
 * Stores six TD64 values as one device value with type code 0x1B0B and converts it to and from a
 * binary stream. The stream layout is the six values back to back in the order first through
 * sixth, written by ToBinaryStream and read by ParseBinaryStream in the same sequence. Equality
 * compares the six values pairwise, and the outcome of a parse is recorded in Parsed.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DataAttribute]
	internal class Td64SextupleValue : DeviceValueType
	{
		/// <summary>
		/// Type_Id returns this same number, so a change to one must be made to the other.
		/// </summary>
		public const ushort TypeCode = 0x1B0B;
		private TD64 firstValue;
		private TD64 secondValue;
		private TD64 thirdValue;
		private TD64 fourthValue;
		private TD64 fifthValue;
		private TD64 sixthValue;
		public TD64 FirstValue
		{
			get
			{
				return firstValue;
			}
			set
			{
				firstValue = value;
			}
		}

		public TD64 SecondValue
		{
			get
			{
				return secondValue;
			}
			set
			{
				secondValue = value;
			}
		}

		public TD64 ThirdValue
		{
			get
			{
				return thirdValue;
			}
			set
			{
				thirdValue = value;
			}
		}

		public TD64 FourthValue
		{
			get
			{
				return fourthValue;
			}
			set
			{
				fourthValue = value;
			}
		}

		public TD64 FifthValue
		{
			get
			{
				return fifthValue;
			}
			set
			{
				fifthValue = value;
			}
		}

		public TD64 SixthValue
		{
			get
			{
				return sixthValue;
			}
			set
			{
				sixthValue = value;
			}
		}

		public override ushort Type_Id => 0x1B0B;

		public Td64SextupleValue()
		{
			// Each slot starts from a TD64 built from 0.0, so a new instance compares equal to any
			// other default instance.
			firstValue = new TD64(0.0);
			secondValue = new TD64(0.0);
			thirdValue = new TD64(0.0);
			fourthValue = new TD64(0.0);
			fifthValue = new TD64(0.0);
			sixthValue = new TD64(0.0);
		}

		public Td64SextupleValue(TD64 first, TD64 second, TD64 third, TD64 fourth, TD64 fifth, TD64 sixth)
		{
			firstValue = first;
			secondValue = second;
			thirdValue = third;
			fourthValue = fourth;
			fifthValue = fifth;
			sixthValue = sixth;
		}

		public override int GetHashCode()
		{
			// A constant hash keeps equal instances hashing alike even after their fields are
			// changed through the setters.
			return 0;
		}

		public override bool Equals(object obj)
		{
			// Checks the six pairs in slot order and stops at the first mismatch; for example, two
			// instances that differ only in the third value return false once the third pair is
			// compared.
			if (obj != null && obj.GetType() == typeof(Td64SextupleValue))
			{
				Td64SextupleValue other = (Td64SextupleValue)obj;
				if (!firstValue.Equals(other.firstValue))
				{
					return false;
				}
				if (!secondValue.Equals(other.secondValue))
				{
					return false;
				}
				if (!thirdValue.Equals(other.thirdValue))
				{
					return false;
				}
				if (!fourthValue.Equals(other.fourthValue))
				{
					return false;
				}
				if (!fifthValue.Equals(other.fifthValue))
				{
					return false;
				}
				if (!sixthValue.Equals(other.sixthValue))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Two nulls are equal, a null left is unequal to anything else, and otherwise the
		/// comparison goes to left's Equals.
		/// </summary>
		public static bool operator ==(Td64SextupleValue left, Td64SextupleValue right)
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

		public static bool operator !=(Td64SextupleValue left, Td64SextupleValue right)
		{
			return !(left == right);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The write order fixes the position of each value in the stream, so reordering
				// these calls means reordering the reads as well.
				firstValue.ToBinaryStream(writer);
				secondValue.ToBinaryStream(writer);
				thirdValue.ToBinaryStream(writer);
				fourthValue.ToBinaryStream(writer);
				fifthValue.ToBinaryStream(writer);
				sixthValue.ToBinaryStream(writer);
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
				// Each UnPack fills the next slot from the current reader position, so slot four
				// receives whatever TD64 comes fourth in the stream.
				Globals.UnPack<TD64>(reader, out firstValue);
				Globals.UnPack<TD64>(reader, out secondValue);
				Globals.UnPack<TD64>(reader, out thirdValue);
				Globals.UnPack<TD64>(reader, out fourthValue);
				Globals.UnPack<TD64>(reader, out fifthValue);
				Globals.UnPack<TD64>(reader, out sixthValue);
				Parsed = ParsedStatus.ParsingSuccessful;
			}
			catch (Exception)
			{
				// A failure on any of the six reads sets ParsingFailed and rethrows, and slots
				// read before the failure keep their new values.
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
	}
}
