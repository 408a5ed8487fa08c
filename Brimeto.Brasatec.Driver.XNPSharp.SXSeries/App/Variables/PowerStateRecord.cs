/*
 * Stores four enum settings (power state, wake mode, power mode and reset mode) as a device data
 * value with type code 2820. Serialization writes each enum through CalrivoSerializeRoot in that
 * fixed order, and parsing reads them back in the same order, so reordering one side alone shifts
 * every later field. Equality compares all four fields, and parsing leaves Success or Failed in
 * the inherited Parsed status.
 */
using System;
using System.IO;
using Brimeto.Core.XnpInternal;
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{
	[Data]
	internal class PowerStateRecord : DeviceValueType
	{
		private DevicePowerState powerState;

		private MeasureMode2 wakeMode;

		private PowerMode powerMode;

		private ResetMode resetMode;

		public const ushort TypeCode = 2820;

		public PowerStateRecord()
		{
			// powerState starts at its enum's zero value, while the other three start at named
			// members.
			this.powerState = 0;
			this.wakeMode = MeasureMode2.a;
			this.powerMode = PowerMode.b;
			this.resetMode = ResetMode.a;
		}

		public PowerStateRecord(DevicePowerState powerState, MeasureMode2 wakeMode, PowerMode powerMode, ResetMode resetMode)
		{
			this.powerState = powerState;
			this.wakeMode = wakeMode;
			this.powerMode = powerMode;
			this.resetMode = resetMode;
		}

		public DevicePowerState PowerState
		{
			get
			{
				return this.powerState;
			}
			set
			{
				this.powerState = value;
			}
		}

		public MeasureMode2 WakeMode
		{
			get
			{
				return this.wakeMode;
			}
			set
			{
				this.wakeMode = value;
			}
		}

		public PowerMode PowerMode
		{
			get
			{
				return this.powerMode;
			}
			set
			{
				this.powerMode = value;
			}
		}

		public ResetMode ResetMode
		{
			get
			{
				return this.resetMode;
			}
			set
			{
				this.resetMode = value;
			}
		}

		public override ushort Type_Id
		{
			get
			{
				return 2820;
			}
		}

		/// <summary>
		/// Constant for every instance, which stays consistent with the four-field Equals.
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
			else if (obj.GetType() != typeof(PowerStateRecord))
			{
				// Any object not exactly this type, subclasses included, is judged by the base
				// comparison.
				result = base.Equals(obj);
			}
			else
			{
				// Fields are compared in declaration order and the first mismatch decides;
				// resetMode settles the result once the other three match.
				PowerStateRecord other = (PowerStateRecord)obj;
				if (!this.powerState.Equals(other.powerState))
				{
					result = false;
				}
				else if (!this.wakeMode.Equals(other.wakeMode))
				{
					result = false;
				}
				else if (!this.powerMode.Equals(other.powerMode))
				{
					result = false;
				}
				else
				{
					result = this.resetMode.Equals(other.resetMode);
				}
			}
			return result;
		}

		public static bool operator ==(PowerStateRecord left, PowerStateRecord right)
		{
			// The object cast avoids re-entering this operator; two nulls compare equal, and a
			// null on one side only compares unequal.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(PowerStateRecord left, PowerStateRecord right)
		{
			return !(left == right);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(this.powerState, writer);
				CalrivoSerializeRoot.WriteEnum<MeasureMode2>(this.wakeMode, writer);
				CalrivoSerializeRoot.WriteEnum<PowerMode>(this.powerMode, writer);
				CalrivoSerializeRoot.WriteEnum<ResetMode>(this.resetMode, writer);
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
				// Each ReadEnum result is cast back to its field's enum type; the read order must
				// mirror ToBinaryStream.
				this.powerState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
				this.wakeMode = (MeasureMode2)CalrivoSerializeRoot.ReadEnum<MeasureMode2>(reader);
				this.powerMode = (PowerMode)CalrivoSerializeRoot.ReadEnum<PowerMode>(reader);
				this.resetMode = (ResetMode)CalrivoSerializeRoot.ReadEnum<ResetMode>(reader);
				base.Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Failed is recorded before rethrowing, so callers that catch the exception can
				// still see it; fields read before the error keep their new values.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
