/*
 * Pairs a LedPatternType value with an array of LedCycleDuty entries as a device value with type
 * id 0xFF0C. ToBinaryStream writes the enum and then the duty array. ParseBinaryStream reads them
 * in that order and records Complete or Failed. Two instances are equal when both the type and the
 * pattern compare equal.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.DeviceCommon;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// A LED pattern define by the state of a satellite sensor
	/// </summary>
	[Data]
	internal class LedPatternPair : DeviceValueType
    {
		/// <summary>state of a satellite sensor</summary>
		private LedPatternType type;

		/// <summary>LED cycle duty array</summary>
		private TArray<LedCycleDuty> pattern;

		/// <summary>ctr</summary>
		public LedPatternPair()
        {
            // None and an empty array give a default instance that can be serialized and compared
            // without null checks.
            type = LedPatternType.None;
            pattern = new TArray<LedCycleDuty>();
        }
		
		/// <summary>type id</summary>
		public const UInt16 TypeId = 0xFF0C;

		/// <summary>ctr</summary>
		public LedPatternPair(LedPatternType type, TArray<LedCycleDuty> pattern)
		{
			this.type = type;
			this.pattern = pattern;
		}

		/// <summary>The state of a satellite sensor</summary>
		public LedPatternType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		/// <summary>LED duty cycle sturct array</summary>
		public LedCycleDuty[] Pattern
		{
			get
			{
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
			// Every instance returns the same hash, so the hash never disagrees with Equals,
			// whatever the fields hold.
			return 0;
		}

		public override bool Equals(object obj)
		{
			LedPatternPair lpp;
			
			if (obj == null)
				return false;
			
			if (obj.GetType() != typeof(LedPatternPair))
				return base.Equals(obj);
			
			lpp = (LedPatternPair)obj;
			
			if (!type.Equals(lpp.type))
				return false;
			if (!pattern.Equals(lpp.pattern))
				return false;
			return true;
		}
		
		public static bool operator ==(LedPatternPair a, LedPatternPair b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null || (object)b == null)
				return false;
			return a.Equals(b);
		}
		
		public static bool operator !=(LedPatternPair a, LedPatternPair b)
		{
			return !(a == b);
		}

		#region Brimeto.Types.Devices.DeviceValueType Members

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The enum goes first because ParseBinaryStream reads the enum before it unpacks
				// the array.
				CalrivoSerializeRoot.WriteEnum<LedPatternType>(type, writer);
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
                    type = (LedPatternType)CalrivoSerializeRoot.ReadEnum<LedPatternType>(reader);
                    Globals.UnPack<TArray<LedCycleDuty>>(reader, out pattern);
					// This is reached only after both reads succeed; any exception sets Failed
					// before it is rethrown to the caller.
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
