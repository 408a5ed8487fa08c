/*
 * Holds one ShortQuad status value as device variable StatusId, category 1 on interface 27, and
 * writes and reads it on a binary stream. Serialization is delegated to ShortQuad's writer and to
 * Globals.UnPack for reading. Parsed tracks the outcome of the latest parse, and equality compares
 * the stored value.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
	[Variable()]
	class StatusVariable : VariableType
	{
		private ShortQuad _Status;
		public const ushort StatusId = 6970; // 0x1B3A
		
		public StatusVariable()//constructor
		{
			// Starting with a new ShortQuad lets ToBinaryStream and Equals run on an instance
			// built without arguments.
			_Status = new ShortQuad();
		}
		public StatusVariable(ShortQuad a_Status)//constructor
		{
			_Status = a_Status;
		}
		// Property members
		public ShortQuad Status
		{
		    get { return _Status; }
		    set { _Status = value; }
		}
		
		
		// Interface properties
		public override ushort Variable_Id
		{
			get { return StatusId; }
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
			// All instances share hash 0, so equal instances always hash alike even after Status
			// changes.
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() != typeof(StatusVariable))
			{
				return base.Equals(obj);
			}
			StatusVariable other = (StatusVariable)obj;
			if (!this._Status.Equals((object)other._Status))
			{
				return false;
			}
			return true;
		}
		public static bool operator==(StatusVariable a, StatusVariable b)
		{
			// The left operand's null check avoids calling Equals on null, and two nulls count as
			// equal.
			if (Object.ReferenceEquals(a, null))
			{
				return Object.ReferenceEquals(b, null);
			}
			return a.Equals(b);
		}
		public static bool operator!=(StatusVariable a, StatusVariable b)
		{
		    return !(a == b);
		}
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				this._Status.ToBinaryStream(writer);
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
				Globals.UnPack<ShortQuad>(reader, out _Status);
				Parsed = ParsedStatus.PARSED;
			}
			catch(System.Exception tEx)
			{
				// The status is set to NOT_PARSED before the rethrow, so a failed read is visible
				// through Parsed.
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}
}
