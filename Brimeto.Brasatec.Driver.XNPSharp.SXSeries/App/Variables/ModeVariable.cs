/*
 * Carries a single ShortQuad mode value as device variable ModeId, category 1, interface 27, and
 * converts it to and from a binary stream. Writing goes through ShortQuad's own ToBinaryStream,
 * and reading goes through Globals.UnPack, which assigns the field. Parsed is PARSED after a
 * successful read and NOT_PARSED after a failed one.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
	[Variable()]
	class ModeVariable : VariableType
	{
		private ShortQuad _Mode;
		public const ushort ModeId = 6969; // 0x1B39
		
		public ModeVariable()//constructor
		{
			// A fresh ShortQuad means ToBinaryStream and Equals on a new instance have a value to
			// work on.
			_Mode = new ShortQuad();
		}
		public ModeVariable(ShortQuad a_Mode)//constructor
		{
			_Mode = a_Mode;
		}
		// Property members
		public ShortQuad Mode
		{
		    get { return _Mode; }
		    set { _Mode = value; }
		}
		
		
		// Interface properties
		public override ushort Variable_Id
		{
			get { return ModeId; }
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
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() != typeof(ModeVariable))
			{
				return base.Equals(obj);
			}
			ModeVariable other = (ModeVariable)obj;
			if (!this._Mode.Equals((object)other._Mode))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null on the left returns true only when the right side is also null. Otherwise the
		/// comparison goes to Equals, which returns false for a null argument.
		/// </summary>
		public static bool operator==(ModeVariable a, ModeVariable b)
		{
			if (Object.ReferenceEquals(a, null))
			{
				return Object.ReferenceEquals(b, null);
			}
			return a.Equals(b);
		}
		public static bool operator!=(ModeVariable a, ModeVariable b)
		{
		    return !(a == b);
		}
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				this._Mode.ToBinaryStream(writer);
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
				Globals.UnPack<ShortQuad>(reader, out _Mode);
				// This is reached only if UnPack returned without an exception.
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
