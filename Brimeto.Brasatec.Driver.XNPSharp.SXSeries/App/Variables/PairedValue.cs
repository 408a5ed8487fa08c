/*
 * Combines a CameraExposureValue header with a Td64TripleValue body into one device value with
 * type code 0x1B07. Writing and parsing both hand off to each part in the order header, then body,
 * so the stream holds the header's bytes followed by the body's three TD64 values. Two instances
 * are equal when both parts are equal.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DataAttribute]
	internal class PairedValue : DeviceValueType
	{
		public const ushort TypeCode = 0x1B07;
		private CameraExposureValue header;
		private Td64TripleValue body;
		public CameraExposureValue Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		public Td64TripleValue Body
		{
			get
			{
				return body;
			}
			set
			{
				body = value;
			}
		}

		public override ushort Type_Id => 0x1B07;

		public PairedValue()
		{
			// Both parts start as new default instances, so neither field is null until a setter
			// or the second constructor stores something else.
			header = new CameraExposureValue();
			body = new Td64TripleValue();
		}

		public PairedValue(CameraExposureValue headerValue, Td64TripleValue bodyValue)
		{
			header = headerValue;
			body = bodyValue;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj != null && obj.GetType() == typeof(PairedValue))
			{
				PairedValue other = (PairedValue)obj;
				if (!header.Equals(other.header))
				{
					return false;
				}
				if (!body.Equals(other.body))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(PairedValue left, PairedValue right)
		{
			// Two null references count as equal and a null left with a non-null right does not;
			// in every other case left's Equals decides.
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

		public static bool operator !=(PairedValue left, PairedValue right)
		{
			return !(left == right);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				header.ToBinaryStream(writer);
				body.ToBinaryStream(writer);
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
				// Must read header before body, mirroring ToBinaryStream, or the body would be
				// unpacked from the header's bytes.
				Globals.UnPack<CameraExposureValue>(reader, out header);
				Globals.UnPack<Td64TripleValue>(reader, out body);
				Parsed = ParsedStatus.ParsingSuccessful;
			}
			catch (Exception)
			{
				// Parsed becomes ParsingFailed when either part fails to unpack, and the exception
				// is then passed on to the caller.
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
	}
}
