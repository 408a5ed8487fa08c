/*
 * Holds one battery snapshot, covering the main battery, the backup battery and their electrical
 * readings, as a device value with type id 0x6001. Values come from the defaulting constructor,
 * the full constructor or ParseBinaryStream, and they leave through ToBinaryStream. Both stream
 * methods walk the seventeen fields in one fixed order, and that order is the wire layout.
 * Equality compares all seventeen fields, while the hash code is a constant.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Battery
{
	[Data()]
	internal class BatteryStatus : DeviceValueType
	{
		/// <summary>
		/// Fields are declared in the same order as they are serialized, which makes mismatches
		/// with the stream methods easy to spot.
		/// </summary>
		private Ac acLine;
		
		private Flag batteryFlag;
		
		private TU32 batteryLifePercent;
		
		private TU32 batteryLifeTime;
		
		private TU32 batteryFullLifeTime;
		
		private Flag backupBatteryFlag;
		
		private TU32 backupBatteryLifePercent;
		
		private TU32 backupBatteryLifeTime;
		
		private TU32 backupBatteryFullLifeTime;
		
		private TD32 batteryVoltage;
		
		private TD32 batteryCurrent;
		
		private TD32 batteryAverageCurrent;
		
		private TD32 batteryAverageInterval;
		
		private TS32 batterymAHourConsumed;
		
		private TD32 batteryTemperature;
		
		private TD32 backupBatteryVoltage;
		
		private Chemistry batteryChemistry;
		
		/// <summary>
		/// Reported through Type_Id, so changing it changes the id every instance reports.
		/// </summary>
		public const UInt16 TypeId = 0x6001;
		
		/// <summary>
		/// Every enum starts at its unknown member and every number at zero, so an instance is
		/// fully populated before any parse overwrites it.
		/// </summary>
		public BatteryStatus ()
		{
			this.acLine = Ac.UnknownAcPower;
			this.batteryFlag = Flag.UnknownBatteryFlag;
			this.batteryLifePercent = new TU32(0u);
			this.batteryLifeTime = new TU32(0u);
			this.batteryFullLifeTime = new TU32(0u);
			this.backupBatteryFlag = Flag.UnknownBatteryFlag;
			this.backupBatteryLifePercent = new TU32(0u);
			this.backupBatteryLifeTime = new TU32(0u);
			this.backupBatteryFullLifeTime = new TU32(0u);
			this.batteryVoltage = new TD32(0f);
			this.batteryCurrent = new TD32(0f);
			this.batteryAverageCurrent = new TD32(0f);
			this.batteryAverageInterval = new TD32(0f);
			this.batterymAHourConsumed = new TS32(0);
			this.batteryTemperature = new TD32(0f);
			this.backupBatteryVoltage = new TD32(0f);
			this.batteryChemistry = Chemistry.UnknownBatteryChemistry;
		}
		
		/// <summary>
		/// Each argument is stored as given with no range check, so a life percent of 150 is kept
		/// as 150.
		/// </summary>
		public BatteryStatus (Ac acLine, Flag batteryFlag, TU32 batteryLifePercent, TU32 batteryLifeTime, 
				TU32 batteryFullLifeTime, Flag backupBatteryFlag, TU32 backupBatteryLifePercent, TU32 backupBatteryLifeTime, 
				TU32 backupBatteryFullLifeTime, TD32 batteryVoltage, TD32 batteryCurrent, TD32 batteryAverageCurrent, 
				TD32 batteryAverageInterval, TS32 batterymAHourConsumed, TD32 batteryTemperature, 
				TD32 backupBatteryVoltage, Chemistry batteryChemistry)
		{
			this.acLine = acLine;
			this.batteryFlag = batteryFlag;
			this.batteryLifePercent = batteryLifePercent;
			this.batteryLifeTime = batteryLifeTime;
			this.batteryFullLifeTime = batteryFullLifeTime;
			this.backupBatteryFlag = backupBatteryFlag;
			this.backupBatteryLifePercent = backupBatteryLifePercent;
			this.backupBatteryLifeTime = backupBatteryLifeTime;
			this.backupBatteryFullLifeTime = backupBatteryFullLifeTime;
			this.batteryVoltage = batteryVoltage;
			this.batteryCurrent = batteryCurrent;
			this.batteryAverageCurrent = batteryAverageCurrent;
			this.batteryAverageInterval = batteryAverageInterval;
			this.batterymAHourConsumed = batterymAHourConsumed;
			this.batteryTemperature = batteryTemperature;
			this.backupBatteryVoltage = backupBatteryVoltage;
			this.batteryChemistry = batteryChemistry;
		}
		
		/// <summary>
		/// All properties are plain get/set pairs with no validation, and the mutability is why
		/// GetHashCode cannot depend on field values.
		/// </summary>
		public Ac AcLine
		{
			get
			{
				return this.acLine;
			}
			set
			{
				this.acLine = value;
			}
		}
		
		public Flag BatteryFlag
		{
			get
			{
				return this.batteryFlag;
			}
			set
			{
				this.batteryFlag = value;
			}
		}
		
		public TU32 BatteryLifePercent
		{
			get
			{
				return this.batteryLifePercent;
			}
			set
			{
				this.batteryLifePercent = value;
			}
		}
		
		public TU32 BatteryLifeTime
		{
			get
			{
				return this.batteryLifeTime;
			}
			set
			{
				this.batteryLifeTime = value;
			}
		}
		
		public TU32 BatteryFullLifeTime
		{
			get
			{
				return this.batteryFullLifeTime;
			}
			set
			{
				this.batteryFullLifeTime = value;
			}
		}
		
		public Flag BackupBatteryFlag
		{
			get
			{
				return this.backupBatteryFlag;
			}
			set
			{
				this.backupBatteryFlag = value;
			}
		}
		
		public TU32 BackupBatteryLifePercent
		{
			get
			{
				return this.backupBatteryLifePercent;
			}
			set
			{
				this.backupBatteryLifePercent = value;
			}
		}
		
		public TU32 BackupBatteryLifeTime
		{
			get
			{
				return this.backupBatteryLifeTime;
			}
			set
			{
				this.backupBatteryLifeTime = value;
			}
		}
		
		public TU32 BackupBatteryFullLifeTime
		{
			get
			{
				return this.backupBatteryFullLifeTime;
			}
			set
			{
				this.backupBatteryFullLifeTime = value;
			}
		}
		
		public TD32 BatteryVoltage
		{
			get
			{
				return this.batteryVoltage;
			}
			set
			{
				this.batteryVoltage = value;
			}
		}
		
		public TD32 BatteryCurrent
		{
			get
			{
				return this.batteryCurrent;
			}
			set
			{
				this.batteryCurrent = value;
			}
		}
		
		public TD32 BatteryAverageCurrent
		{
			get
			{
				return this.batteryAverageCurrent;
			}
			set
			{
				this.batteryAverageCurrent = value;
			}
		}
		
		public TD32 BatteryAverageInterval
		{
			get
			{
				return this.batteryAverageInterval;
			}
			set
			{
				this.batteryAverageInterval = value;
			}
		}
		
		public TS32 BatterymAHourConsumed
		{
			get
			{
				return this.batterymAHourConsumed;
			}
			set
			{
				this.batterymAHourConsumed = value;
			}
		}
		
		public TD32 BatteryTemperature
		{
			get
			{
				return this.batteryTemperature;
			}
			set
			{
				this.batteryTemperature = value;
			}
		}
		
		public TD32 BackupBatteryVoltage
		{
			get
			{
				return this.backupBatteryVoltage;
			}
			set
			{
				this.backupBatteryVoltage = value;
			}
		}
		
		public Chemistry BatteryChemistry
		{
			get
			{
				return this.batteryChemistry;
			}
			set
			{
				this.batteryChemistry = value;
			}
		}

		public override UInt16 Type_Id
		{
			get
			{
				return TypeId;
			}
		}
		
		/// <summary>
		/// Returns 0 for every instance, which keeps equal objects hashing alike even after their
		/// mutable fields change.
		/// </summary>
		public override Int32 GetHashCode ()
		{
			return 0;
		}
		
		/// <summary>
		/// A null argument returns false, an exact BatteryStatus is compared field by field, and
		/// any other type is passed to base.Equals.
		/// </summary>
		public override Boolean Equals (Object obj)
		{
			if (null == obj)
			{
				return false;
			}
			// This is an exact runtime type check, so an instance of a derived type is not
			// compared field by field here.
			if (obj.GetType() == typeof(BatteryStatus))
			{
				BatteryStatus other = ((BatteryStatus)(obj));
				// Fields are compared with their own Equals in declaration order, and the first
				// difference returns false without checking the rest.
				if (!(this.acLine.Equals(other.acLine)))
				{
					return false;
				}
				if (!(this.batteryFlag.Equals(other.batteryFlag)))
				{
					return false;
				}
				if (!(this.batteryLifePercent.Equals(other.batteryLifePercent)))
				{
					return false;
				}
				if (!(this.batteryLifeTime.Equals(other.batteryLifeTime)))
				{
					return false;
				}
				if (!(this.batteryFullLifeTime.Equals(other.batteryFullLifeTime)))
				{
					return false;
				}
				if (!(this.backupBatteryFlag.Equals(other.backupBatteryFlag)))
				{
					return false;
				}
				if (!(this.backupBatteryLifePercent.Equals(other.backupBatteryLifePercent)))
				{
					return false;
				}
				if (!(this.backupBatteryLifeTime.Equals(other.backupBatteryLifeTime)))
				{
					return false;
				}
				if (!(this.backupBatteryFullLifeTime.Equals(other.backupBatteryFullLifeTime)))
				{
					return false;
				}
				if (!(this.batteryVoltage.Equals(other.batteryVoltage)))
				{
					return false;
				}
				if (!(this.batteryCurrent.Equals(other.batteryCurrent)))
				{
					return false;
				}
				if (!(this.batteryAverageCurrent.Equals(other.batteryAverageCurrent)))
				{
					return false;
				}
				if (!(this.batteryAverageInterval.Equals(other.batteryAverageInterval)))
				{
					return false;
				}
				if (!(this.batterymAHourConsumed.Equals(other.batterymAHourConsumed)))
				{
					return false;
				}
				if (!(this.batteryTemperature.Equals(other.batteryTemperature)))
				{
					return false;
				}
				if (!(this.backupBatteryVoltage.Equals(other.backupBatteryVoltage)))
				{
					return false;
				}
				if (!(this.batteryChemistry.Equals(other.batteryChemistry)))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}
		
		/// <summary>
		/// The casts to object stop these null checks from recursing into this operator. Two nulls
		/// are equal and a null left side is unequal. Otherwise the result comes from a.Equals(b),
		/// which returns false when b alone is null.
		/// </summary>
		public static Boolean operator ==(BatteryStatus a, BatteryStatus b)
		{
			if (((null == (object)a) 
						&& (null == (object)b)))
			{
				return true;
			}
			if ((null == (object)a))
			{
				return false;
			}
			return a.Equals(b);
		}
		
		/// <summary>
		/// Defined through == so that null handling is identical in both operators.
		/// </summary>
		public static Boolean operator !=(BatteryStatus a, BatteryStatus b)
		{
			return !(a == b);
		}
		
		/// <summary>
		/// Enums go through WriteEnum and numeric fields through their own ToBinaryStream, in
		/// exactly the order ParseBinaryStream reads them. A failure is rethrown unchanged, and any
		/// bytes written before it remain in the stream.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<Ac>(this.acLine, writer);
				CalrivoSerializeRoot.WriteEnum<Flag>(this.batteryFlag, writer);
				this.batteryLifePercent.ToBinaryStream(writer);
				this.batteryLifeTime.ToBinaryStream(writer);
				this.batteryFullLifeTime.ToBinaryStream(writer);
				// The backup flag sits between the main and backup numeric fields, so moving this
				// line changes the layout that readers expect.
				CalrivoSerializeRoot.WriteEnum<Flag>(this.backupBatteryFlag, writer);
				this.backupBatteryLifePercent.ToBinaryStream(writer);
				this.backupBatteryLifeTime.ToBinaryStream(writer);
				this.backupBatteryFullLifeTime.ToBinaryStream(writer);
				this.batteryVoltage.ToBinaryStream(writer);
				this.batteryCurrent.ToBinaryStream(writer);
				this.batteryAverageCurrent.ToBinaryStream(writer);
				this.batteryAverageInterval.ToBinaryStream(writer);
				this.batterymAHourConsumed.ToBinaryStream(writer);
				this.batteryTemperature.ToBinaryStream(writer);
				this.backupBatteryVoltage.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<Chemistry>(this.batteryChemistry, writer);
			}
			catch (Exception)
			{
				throw ;
			}
		}
		
		/// <summary>
		/// Reads the fields in the order ToBinaryStream writes them. If an exception occurs part
		/// way, the fields read before it are already overwritten, Parsed is set to Failed and the
		/// exception propagates.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader, Int32 count)
		{
			try
			{
				// ReadEnum's result is cast back to the enum type before it is stored.
				this.acLine = ((Ac)(CalrivoSerializeRoot.ReadEnum<Ac>(reader)));
				this.batteryFlag = ((Flag)(CalrivoSerializeRoot.ReadEnum<Flag>(reader)));
				// UnPack fills the field directly through its out parameter.
				Globals.UnPack<TU32>(reader, out this.batteryLifePercent);
				Globals.UnPack<TU32>(reader, out this.batteryLifeTime);
				Globals.UnPack<TU32>(reader, out this.batteryFullLifeTime);
				this.backupBatteryFlag = ((Flag)(CalrivoSerializeRoot.ReadEnum<Flag>(reader)));
				Globals.UnPack<TU32>(reader, out this.backupBatteryLifePercent);
				Globals.UnPack<TU32>(reader, out this.backupBatteryLifeTime);
				Globals.UnPack<TU32>(reader, out this.backupBatteryFullLifeTime);
				Globals.UnPack<TD32>(reader, out this.batteryVoltage);
				Globals.UnPack<TD32>(reader, out this.batteryCurrent);
				Globals.UnPack<TD32>(reader, out this.batteryAverageCurrent);
				Globals.UnPack<TD32>(reader, out this.batteryAverageInterval);
				Globals.UnPack<TS32>(reader, out this.batterymAHourConsumed);
				Globals.UnPack<TD32>(reader, out this.batteryTemperature);
				Globals.UnPack<TD32>(reader, out this.backupBatteryVoltage);
				this.batteryChemistry = ((Chemistry)(CalrivoSerializeRoot.ReadEnum<Chemistry>(reader)));
				// Complete is set only after the last field is read, so it marks a whole record.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Failed is recorded before the rethrow so the object's state shows the failure to
				// whoever catches it.
				this.Parsed = ParsedStatus.Failed;
				throw ;
			}
		}
	}
}
