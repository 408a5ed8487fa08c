/*
 * Wraps a width and height pair as a device variable with id DisplayId, category 1 and interface
 * 27, and moves it to and from a binary stream. ToBinaryStream writes Width and then Height, and
 * ParseBinaryStream reads them back in that same order, so the two methods must change together. A
 * completed read marks the instance PARSED, and a failed one marks it NOT_PARSED and rethrows.
 * Equality compares both fields by value.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
	[Variable()]
	class DisplaySizeVariable : VariableType
	{
		private TU16 _Width;
		private TU16 _Height;
		/// <summary>
		/// The variables in these files use ids 6968 through 6974, and this one is the lowest.
		/// </summary>
		public const ushort DisplayId = 6968; // 0x1B38
		
		public DisplaySizeVariable()//constructor
		{
			// With no arguments the defaults are 0x140 (320) for the width and 0xF0 (240) for the
			// height.
			_Width = new TU16(0x140);
			_Height = new TU16(0xF0);
		}
		public DisplaySizeVariable(TU16 a_Width, TU16 a_Height)//constructor
		{
			_Width = a_Width;
			_Height = a_Height;
		}
		// Property members
		public TU16 Width
		{
		    get { return _Width; }
		    set { _Width = value; }
		}
		public TU16 Height
		{
		    get { return _Height; }
		    set { _Height = value; }
		}
		
		
		// Interface properties
		public override ushort Variable_Id
		{
			get { return DisplayId; }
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
			// One hash for every instance keeps hashing consistent with the value-based Equals,
			// even though Width and Height can be set after construction.
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() != typeof(DisplaySizeVariable))
			{
				return base.Equals(obj);
			}
			DisplaySizeVariable other = (DisplaySizeVariable)obj;
			if (!this._Width.Equals((object)other._Width))
			{
				return false;
			}
			if (!this._Height.Equals((object)other._Height))
			{
				return false;
			}
			return true;
		}
		public static bool operator==(DisplaySizeVariable a, DisplaySizeVariable b)
		{
			// Testing a for null first avoids calling Equals on null. Two nulls are equal, and a
			// non-null a against a null b reaches Equals, which returns false.
			if (Object.ReferenceEquals(a, null))
			{
				return Object.ReferenceEquals(b, null);
			}
			return a.Equals(b);
		}
		public static bool operator!=(DisplaySizeVariable a, DisplaySizeVariable b)
		{
		    return !(a == b);
		}
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this._Width).ToBinaryStream(writer);
				((DeviceValueType)this._Height).ToBinaryStream(writer);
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
				// Width must be read before Height to mirror ToBinaryStream. Parsed becomes PARSED
				// only after both reads return.
				Globals.UnPack<TU16>(reader, out _Width);
				Globals.UnPack<TU16>(reader, out _Height);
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
