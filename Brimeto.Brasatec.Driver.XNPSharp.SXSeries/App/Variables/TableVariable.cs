/*
 * Holds two TArray<TD64> sequences, Primary and Secondary, as device variable TableId, category 1,
 * interface 27, and moves them to and from a binary stream. Primary is written first and then
 * Secondary, each through TArray's own serialization, and ParseBinaryStream reads them back in the
 * same order through Globals.UnPack. Where one array ends on the stream therefore depends on
 * TArray's encoding. The properties expose plain TD64 arrays while the fields stay TArray. Parsed
 * records whether both reads finished.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
	[Variable()]
	class TableVariable : VariableType
	{
		private TArray<TD64> _Primary;
		private TArray<TD64> _Secondary;
		public const ushort TableId = 6974; // 0x1B3E
		
		public TableVariable()//constructor
		{
			_Primary = new TArray<TD64>();
			_Secondary = new TArray<TD64>();
		}
		public TableVariable(TArray<TD64> a_Primary, TArray<TD64> a_Secondary)//constructor
		{
			_Primary = a_Primary;
			_Secondary = a_Secondary;
		}
		// Property members
		public TD64[] Primary
		{
		    get { return _Primary; }
		    set { _Primary = value; }
		}
		public TD64[] Secondary
		{
		    get { return _Secondary; }
		    set { _Secondary = value; }
		}
		
		
		// Interface properties
		public override ushort Variable_Id
		{
			get { return TableId; }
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
			// The hash is constant, so it stays consistent with Equals whatever the arrays
			// contain.
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() != typeof(TableVariable))
			{
				return base.Equals(obj);
			}
			TableVariable other = (TableVariable)obj;
			// Each array is compared with TArray's own Equals. A Primary mismatch returns false
			// without checking Secondary.
			if (!this._Primary.Equals(other._Primary))
			{
				return false;
			}
			if (!this._Secondary.Equals(other._Secondary))
			{
				return false;
			}
			return true;
		}
		public static bool operator==(TableVariable a, TableVariable b)
		{
			if (Object.ReferenceEquals(a, null))
			{
				return Object.ReferenceEquals(b, null);
			}
			return a.Equals(b);
		}
		public static bool operator!=(TableVariable a, TableVariable b)
		{
		    return !(a == b);
		}
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				this._Primary.ToBinaryStream(writer);
				this._Secondary.ToBinaryStream(writer);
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
				// Primary must be read before Secondary to match ToBinaryStream. If the second
				// read throws, Parsed is NOT_PARSED even though Primary has already been assigned.
				Globals.UnPack<TArray<TD64>>(reader, out _Primary);
				Globals.UnPack<TArray<TD64>>(reader, out _Secondary);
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
