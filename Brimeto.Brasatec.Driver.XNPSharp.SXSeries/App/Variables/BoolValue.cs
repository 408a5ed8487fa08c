/*
 * Wraps a single TBool so it can travel as a device value. ToBinaryStream writes the flag, and
 * ParseBinaryStream reads it back in the same form and records the outcome in the inherited Parsed
 * status. Equality compares only the wrapped flag.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Data]
	internal class BoolValue : DeviceValueType
	{
		private TBool flag;

		public const ushort BoolTypeId = 6658;

		public BoolValue()
		{
			flag = new TBool();
		}

		public BoolValue(TBool flag)
		{
			this.flag = flag;
		}

		public TBool Flag
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}

		/// <summary>
		/// Returns the same number as BoolTypeId, so the constant and an instance report one type
		/// id.
		/// </summary>
		public override ushort Type_Id => 6658;

		/// <summary>
		/// Every instance returns the same hash, which stays consistent with Equals whatever the
		/// flag holds.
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
			// Objects of any other runtime type, subclasses included, are judged by base class
			// equality instead.
			if (obj.GetType() != typeof(BoolValue))
			{
				return base.Equals(obj);
			}
			BoolValue other = (BoolValue)obj;
			if (!flag.Equals(other.flag))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Two nulls compare equal, a null left with a non-null right does not, and otherwise
		/// Equals decides.
		/// </summary>
		public static bool operator ==(BoolValue left, BoolValue right)
		{
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			if ((object)left != null)
			{
				return left.Equals(right);
			}
			return false;
		}

		public static bool operator !=(BoolValue left, BoolValue right)
		{
			return !(left == right);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				flag.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out flag);
				base.Parsed = ParsedStatus.ParsingCompleted;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorOccured;
				throw;
			}
		}
	}
}
