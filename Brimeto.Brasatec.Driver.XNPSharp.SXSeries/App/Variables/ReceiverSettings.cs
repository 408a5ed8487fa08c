/*
 * Packs a TU32 base value, a ReceiverMode, a TU16 level and a TU32 extra into a device data value
 * with type code 2817, written and read in exactly that order. The integer fields use their own
 * TU32 and TU16 serialization, while the mode goes through CalrivoSerializeRoot's enum helpers, so
 * the byte layout depends on both. Equality compares all four fields in order.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{
	[Data]
	internal class ReceiverSettings : DeviceValueType
	{
		private TU32 baseValue;

		private ReceiverMode mode;

		private TU16 level;

		private TU32 extra;

		public const ushort TypeCode = 2817;

		/// <summary>
		/// Non-null defaults let ToBinaryStream run on a freshly built instance without parsing
		/// first.
		/// </summary>
		public ReceiverSettings()
		{
			this.baseValue = new TU32();
			this.mode = ReceiverMode.a;
			this.level = new TU16();
			this.extra = new TU32();
		}

		public ReceiverSettings(TU32 baseValue, ReceiverMode mode, TU16 level, TU32 extra)
		{
			this.baseValue = baseValue;
			this.mode = mode;
			this.level = level;
			this.extra = extra;
		}

		public TU32 BaseValue
		{
			get
			{
				return this.baseValue;
			}
			set
			{
				this.baseValue = value;
			}
		}

		public ReceiverMode Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}

		public TU16 Level
		{
			get
			{
				return this.level;
			}
			set
			{
				this.level = value;
			}
		}

		public TU32 Extra
		{
			get
			{
				return this.extra;
			}
			set
			{
				this.extra = value;
			}
		}

		public override ushort Type_Id
		{
			get
			{
				return 2817;
			}
		}

		/// <summary>
		/// Same constant for all instances, keeping hashing consistent with Equals.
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
			else if (obj.GetType() != typeof(ReceiverSettings))
			{
				// Objects of any other runtime type, subclasses included, go to the base
				// comparison.
				result = base.Equals(obj);
			}
			else
			{
				ReceiverSettings other = (ReceiverSettings)obj;
				if (!this.baseValue.Equals(other.baseValue))
				{
					result = false;
				}
				else if (!this.mode.Equals(other.mode))
				{
					result = false;
				}
				else if (!this.level.Equals(other.level))
				{
					result = false;
				}
				else
				{
					result = this.extra.Equals(other.extra);
				}
			}
			return result;
		}

		public static bool operator ==(ReceiverSettings left, ReceiverSettings right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(ReceiverSettings left, ReceiverSettings right)
		{
			return !(left == right);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.baseValue.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<ReceiverMode>(this.mode, writer);
				this.level.ToBinaryStream(writer);
				this.extra.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// Reads in the same order ToBinaryStream writes: base value, mode, level, extra.
			Globals.UnPack<TU32>(reader, out this.baseValue);
			this.mode = CalrivoSerializeRoot.ReadEnum<ReceiverMode>(reader);
			Globals.UnPack<TU16>(reader, out this.level);
			Globals.UnPack<TU32>(reader, out this.extra);
			// This method has no catch, so a read error propagates with Parsed left as it was; a
			// full read marks it Complete.
			Parsed = ParsedStatus.Complete;
		}
	}
}
