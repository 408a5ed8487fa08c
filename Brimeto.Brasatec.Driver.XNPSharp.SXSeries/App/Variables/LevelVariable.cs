/*
 * Wraps one ShortQuad as device variable LevelId in category 1 on interface 27, and moves it to
 * and from a binary stream. ToBinaryStream hands the value to ShortQuad's own writer, and
 * ParseBinaryStream reads it back through Globals.UnPack, so ShortQuad defines the byte layout.
 * Parsed records whether the last read finished, and equality compares the wrapped value.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
	[Variable()]
	class LevelVariable : VariableType
	{
		private ShortQuad _Level;
		public const ushort LevelId = 6971; // 0x1B3B
		
		public LevelVariable()//constructor
		{
			_Level = new ShortQuad();
		}
		public LevelVariable(ShortQuad a_Level)//constructor
		{
			_Level = a_Level;
		}
		// Property members
		public ShortQuad Level
		{
		    get { return _Level; }
		    set { _Level = value; }
		}
		
		
		// Interface properties
		public override ushort Variable_Id
		{
			get { return LevelId; }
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
			// Returning the same hash for every instance keeps it consistent with Equals while
			// Level stays settable.
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Only an object of exactly this type is compared by Level. Derived or unrelated types
			// go to base.Equals.
			if (obj.GetType() != typeof(LevelVariable))
			{
				return base.Equals(obj);
			}
			LevelVariable other = (LevelVariable)obj;
			if (!this._Level.Equals((object)other._Level))
			{
				return false;
			}
			return true;
		}
		public static bool operator==(LevelVariable a, LevelVariable b)
		{
			if (Object.ReferenceEquals(a, null))
			{
				return Object.ReferenceEquals(b, null);
			}
			return a.Equals(b);
		}
		public static bool operator!=(LevelVariable a, LevelVariable b)
		{
		    return !(a == b);
		}
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				this._Level.ToBinaryStream(writer);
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
				Globals.UnPack<ShortQuad>(reader, out _Level);
				Parsed = ParsedStatus.PARSED;
			}
			catch(System.Exception tEx)
			{
				// Marking NOT_PARSED before rethrowing lets a caller tell a failed read from a
				// completed one.
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}
}
