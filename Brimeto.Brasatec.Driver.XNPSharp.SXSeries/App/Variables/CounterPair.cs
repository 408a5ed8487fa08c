/*
 * Holds two TU32 counters as a device data value with type code 2819. It writes and reads first,
 * then second, so both directions must keep that order. Equality compares both counters, and
 * parsing records success or failure in the inherited Parsed status before any exception leaves.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Data]
	internal class CounterPair : DeviceValueType
	{
		private TU32 first;

		private TU32 second;

		public const ushort TypeCode = 2819;

		/// <summary>
		/// Both counters start as fresh TU32 instances, so neither field is null before parsing or
		/// serialization.
		/// </summary>
		public CounterPair()
		{
			this.first = new TU32();
			this.second = new TU32();
		}

		public CounterPair(TU32 first, TU32 second)
		{
			this.first = first;
			this.second = second;
		}

		public TU32 First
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

		public TU32 Second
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
				return 2819;
			}
		}

		/// <summary>
		/// Returns the same value for every instance, so it never disagrees with Equals however the
		/// fields change.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// The exact type match means a subclass instance falls through to the base
				// comparison.
				if (obj.GetType() == typeof(CounterPair))
				{
					CounterPair other = (CounterPair)obj;
					if (this.first.Equals(other.first))
					{
						if (this.second.Equals(other.second))
						{
							return true;
						}
					}
					return false;
				}
				result = base.Equals(obj);
			}
			return result;
		}

		public static bool operator ==(CounterPair left, CounterPair right)
		{
			// Casting to object keeps the null test from calling this operator again; two nulls
			// compare equal.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(CounterPair left, CounterPair right)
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
				Globals.UnPack<TU32>(reader, out this.first);
				Globals.UnPack<TU32>(reader, out this.second);
				base.Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
