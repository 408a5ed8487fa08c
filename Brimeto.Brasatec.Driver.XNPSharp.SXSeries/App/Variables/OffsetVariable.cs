/*
 * Represents one ShortQuad offset as device variable OffsetId, category 1, interface 27, and
 * serializes it to and from a binary stream. The write side delegates to ShortQuad, and the read
 * side to Globals.UnPack, so their layouts must agree. Each parse updates Parsed: PARSED on
 * success, and NOT_PARSED before the exception is rethrown.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
	[Variable()]
	class OffsetVariable : VariableType
	{
		private ShortQuad _Offset;
		public const ushort OffsetId = 6973; // 0x1B3D
		
		public OffsetVariable()//constructor
		{
			_Offset = new ShortQuad();
		}
		public OffsetVariable(ShortQuad a_Offset)//constructor
		{
			_Offset = a_Offset;
		}
		// Property members
		public ShortQuad Offset
		{
		    get { return _Offset; }
		    set { _Offset = value; }
		}
		
		
		// Interface properties
		public override ushort Variable_Id
		{
			// Every variable type in these files reports category 1 and interface 27, and they
			// differ only by this id, 6973 here.
			get { return OffsetId; }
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
			// A constant hash agrees with Equals for any two equal instances, whatever their
			// Offset holds.
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The exact type test sends subclasses to base.Equals instead of comparing Offset.
			if (obj.GetType() != typeof(OffsetVariable))
			{
				return base.Equals(obj);
			}
			OffsetVariable other = (OffsetVariable)obj;
			if (!this._Offset.Equals((object)other._Offset))
			{
				return false;
			}
			return true;
		}
		public static bool operator==(OffsetVariable a, OffsetVariable b)
		{
			if (Object.ReferenceEquals(a, null))
			{
				return Object.ReferenceEquals(b, null);
			}
			return a.Equals(b);
		}
		public static bool operator!=(OffsetVariable a, OffsetVariable b)
		{
		    return !(a == b);
		}
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				this._Offset.ToBinaryStream(writer);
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
				// Only the ShortQuad is read, and Parsed changes only after UnPack returns or
				// throws.
				Globals.UnPack<ShortQuad>(reader, out _Offset);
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
