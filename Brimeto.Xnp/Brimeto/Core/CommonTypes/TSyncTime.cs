/*
 * Holds a value made of two TU32 halves, low and high, reported under type id 30, and moves it to
 * and from a binary stream. ToBinaryStream writes low then high, and ParseBinaryStream reads them
 * back in that same order, so the two methods must change together. Equality compares both halves
 * field by field.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable CheckNamespace
namespace Brimeto.Core.CommonTypes
{
	[Brimeto.Types.Data]
	internal class TSyncTime : Brimeto.Types.Devices.DeviceValueType
	{
		private Brimeto.Types.TU32 low;

		private Brimeto.Types.TU32 high;

		public const ushort TypeId = 30;

		/// <summary>
		/// Both halves start as fresh TU32 instances, so a default-built value can be written or
		/// compared at once.
		/// </summary>
		public TSyncTime()
		{
			this.low = new Brimeto.Types.TU32();
			this.high = new Brimeto.Types.TU32();
		}

		public TSyncTime(Brimeto.Types.TU32 low, Brimeto.Types.TU32 high)
		{
			this.low = low;
			this.high = high;
		}

		public Brimeto.Types.TU32 Low
		{
			get
			{
				return this.low;
			}

			set
			{
				this.low = value;
			}
		}

		public Brimeto.Types.TU32 High
		{
			get
			{
				return this.high;
			}

			set
			{
				this.high = value;
			}
		}

		public override ushort Type_Id
		{
			get
			{
				return TSyncTime.TypeId;
			}
		}

		/// <summary>
		/// The hash is a constant, so any two instances that Equals calls equal also share a hash,
		/// whatever halves they carry.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			TSyncTime tst;

			if (obj == null)
			{
				return false;
			}

			// This is an exact runtime-type check: a subclass instance is not compared field by
			// field but is handed to the base Equals.
			if (obj.GetType() != typeof(TSyncTime))
			{
				return base.Equals(obj);
			}

			tst = (TSyncTime)obj;

			if (!this.low.Equals(tst.low))
			{
				return false;
			}

			if (!this.high.Equals(tst.high))
			{
				return false;
			}

			return true;
		}

		public static bool operator ==(TSyncTime a, TSyncTime b)
		{
			// Two nulls are equal, and a null left side against a non-null right side is unequal.
			// Otherwise Equals decides, and it returns false for a null right side.
			if ((object)a == null) if ((object)b == null) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(TSyncTime a, TSyncTime b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.low.ToBinaryStream(writer);
				this.high.ToBinaryStream(writer);
			}
			catch (Exception e)
			{
				Globals.DebugOut(e.Message);
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out this.low);
				Globals.UnPack(reader, out this.high);

				// Parsed becomes Complete only after both halves are read. Any exception marks it
				// Failed, is logged and is rethrown with its stack intact.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception e)
			{
				this.Parsed = ParsedStatus.Failed;
				Globals.DebugOut(e.Message);
				throw;
			}
		}
	}
}
