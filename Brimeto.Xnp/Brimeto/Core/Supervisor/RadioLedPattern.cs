/*
 * Binds an LED duty-cycle sequence to a pair of StateId and LinkTypes values, stored as device
 * value 0xFF0B. Serialization writes the state enum, then the radio enum, then the duty array.
 * Parsing reads the same three in that order before it sets Parsed. Equality requires state, radio
 * type and pattern all to match, so two patterns for the same state but different link types are
 * distinct.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.DeviceCommon;
using Brimeto.Core.CommonTypes;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// A LED pattern defined by the radio state of a link
	/// </summary>
	[Data]
	internal class RadioLedPattern : DeviceValueType
	{
		/// <summary>state id</summary>
		private StateId state;

		/// <summary>radio type</summary>
		private LinkTypes radioType;

		/// <summary>LED cycle duty array</summary>
		private TArray<LedCycleDuty> pattern;

		/// <summary>type id</summary>
		public const UInt16 TypeId = 0xFF0B;

		/// <summary>ctr</summary>
		public RadioLedPattern()
		{
            // None, Invalid and an empty array give a complete default that can be serialized
            // before any values are set.
            state = StateId.None;
            radioType = LinkTypes.Invalid;
            pattern = new TArray<LedCycleDuty>();
        }

		/// <summary>ctr</summary>
		public RadioLedPattern(StateId state, LinkTypes radio, TArray<LedCycleDuty> pattern)
		{
			this.state = state;
			radioType = radio;
			this.pattern = pattern;
		}

		/// <summary>State ID</summary>
		public StateId State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}

        /// <summary>Radio type</summary>
		public LinkTypes Radio
		{
			get
			{
                return radioType;
			}
			set
			{
                radioType = value;
			}
		}

		/// <summary>Duty cycle array</summary>
		public LedCycleDuty[] Pattern
		{
			get
			{
				// The property converts between the stored TArray and a plain array through
				// TArray's explicit conversions.
				return (LedCycleDuty[])pattern;
			}
			set
			{
				pattern = (TArray<LedCycleDuty>)value;
			}
		}
		#region Brimeto.Types.Devices.DeviceValueType Members

		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}

		#endregion

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			if (obj.GetType() != typeof(RadioLedPattern))
				return base.Equals(obj);
			
			RadioLedPattern rlp = (RadioLedPattern)obj;
			
			// Comparison stops at the first field that differs, checking state first, then radio
			// type, then pattern.
			if (!state.Equals(rlp.state))
				return false;
			if (!radioType.Equals(rlp.radioType))
				return false;
			if (!pattern.Equals(rlp.pattern))
				return false;
			return true;
		}
		
		public static bool operator ==(RadioLedPattern a, RadioLedPattern b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null || (object)b == null)
				return false;
			return a.Equals(b);
		}
		
		public static bool operator !=(RadioLedPattern a, RadioLedPattern b)
		{
			return !(a == b);
		}

		#region Brimeto.Types.Devices.DeviceValueType Members

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// This order of state, radio type, then pattern is the one ParseBinaryStream reads
				// back; changing it on only one side would misalign every field after the change.
				CalrivoSerializeRoot.WriteEnum<StateId>(state, writer);
                CalrivoSerializeRoot.WriteEnum<LinkTypes>(radioType, writer);
				pattern.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			do
			{
				try
				{
					state = (StateId)CalrivoSerializeRoot.ReadEnum<StateId>(reader);
                    radioType = (LinkTypes)CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);
					Globals.UnPack<TArray<LedCycleDuty>>(reader, out pattern);
					// This is set only once all three fields are read; a failure in any of them
					// records Failed and rethrows.
					Parsed = ParsedStatus.Complete;
				}
				catch (Exception)
				{
					 Parsed = ParsedStatus.Failed;
					 throw;
				}
			} while (false);
		}  
		#endregion
	}
}
