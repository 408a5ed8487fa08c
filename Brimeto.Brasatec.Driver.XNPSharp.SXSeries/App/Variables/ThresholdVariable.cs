/*
 * Wraps one ShortQuad threshold as device variable ThresholdId in category 1 on interface 27, and
 * converts it to and from a binary stream. ToBinaryStream defers to ShortQuad's writer, and
 * ParseBinaryStream reads through Globals.UnPack and then sets Parsed. A failed read leaves Parsed
 * as NOT_PARSED and rethrows the original exception. Equality compares the wrapped value.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
	[Variable()]
	class ThresholdVariable : VariableType
	{
		private ShortQuad _Threshold;
		/// <summary>
		/// The id is 6972 and lies in the 6968 to 6974 range shared with the other variables here.
		/// </summary>
		public const ushort ThresholdId = 6972; // 0x1B3C
		
		public ThresholdVariable()//constructor
		{
			_Threshold = new ShortQuad();
		}
		public ThresholdVariable(ShortQuad a_Threshold)//constructor
		{
			_Threshold = a_Threshold;
		}
		// Property members
		public ShortQuad Threshold
		{
		    get { return _Threshold; }
		    set { _Threshold = value; }
		}
		
		
		// Interface properties
		public override ushort Variable_Id
		{
			get { return ThresholdId; }
		}
		public override ushort Category
		{
		    get { return 1; }
		}
		public override byte Func_InterfaceId
		{
			get { return 27; }
		}
		//Support for overridden base class methods.
		public override int GetHashCode()
		{
			// A single hash for all instances keeps hash-based collections consistent with the
			// value-based Equals, because Threshold is mutable.
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Any object not exactly a ThresholdVariable is left to base.Equals.
			if (obj.GetType() != typeof(ThresholdVariable))
			{
				return base.Equals(obj);
			}
			ThresholdVariable other = (ThresholdVariable)obj;
			if (!this._Threshold.Equals((object)other._Threshold))
			{
				return false;
			}
			return true;
		}
		public static bool operator==(ThresholdVariable a, ThresholdVariable b)
		{
			if (Object.ReferenceEquals(a, null))
			{
				return Object.ReferenceEquals(b, null);
			}
			return a.Equals(b);
		}
		public static bool operator!=(ThresholdVariable a, ThresholdVariable b)
		{
		    return !(a == b);
		}
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				// The try wrapper rethrows with throw, which keeps the original exception and
				// stack trace.
				this._Threshold.ToBinaryStream(writer);
			}
			catch(System.Exception tEx)
			{
				throw;
			}
		}
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<ShortQuad>(reader, out _Threshold);
				Parsed = ParsedStatus.PARSED;
			}
			catch(System.Exception tEx)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}
}
