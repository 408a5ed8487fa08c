/*
 * Defines variable 519, a single TStringA under interface 2 and category 32, the same category as
 * variable 518. The string is written through TStringA's own serializer and read back through
 * Globals.UnPack, and the parse status is marked along the way.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable CheckNamespace
namespace Brimeto.Core.DeviceCommon
{
	[Brimeto.Types.Variable]
	internal class Var_Test101 : Brimeto.Types.Devices.VariableType
	{
		public const ushort VariableId = 519;

		private Brimeto.Types.TStringA ipAddr;

		/// <summary>
		/// A fixed default string is set, so a default-built instance has an address to write and
		/// compare.
		/// </summary>
		public Var_Test101()
		{
			this.ipAddr = new Brimeto.Types.TStringA("192.168.0.1");
		}

		public Var_Test101(Brimeto.Types.TStringA ipAddr)
		{
			this.ipAddr = ipAddr;
		}

		public Brimeto.Types.TStringA IpAddr
		{
			get
			{
				return this.ipAddr;
			}

			set
			{
				this.ipAddr = value;
			}
		}

		public override ushort Variable_Id
		{
			get
			{
				return Var_Test101.VariableId;
			}
		}

		public override ushort Category
		{
			get
			{
				return 32;
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return 2; // XNP_DeviceCommon
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			Var_Test101 tst;

			if (obj == null)
			{
				return false;
			}

			// Objects of any other runtime type, subclasses included, go to the base Equals
			// instead of being compared by address.
			if (obj.GetType() != typeof(Var_Test101))
			{
				return base.Equals(obj);
			}

			tst = (Var_Test101)obj;

			if (!this.ipAddr.Equals(tst.ipAddr))
			{
				return false;
			}

			return true;
		}

		public static bool operator ==(Var_Test101 a, Var_Test101 b)
		{
			// Both null is equal, and a null left side against a non-null right side is unequal.
			// All other cases go to Equals, which returns false when the right side is null.
			if ((object)a == null) if ((object)b == null) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_Test101 a, Var_Test101 b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Only the string is written, so the parse side must read exactly this one field.
				this.ipAddr.ToBinaryStream(writer);
			}
			catch (Exception e)
			{
				Globals.DebugOut(e.Message);
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out this.ipAddr);

				// Complete is set only after the string has been unpacked; Failed is set if
				// unpacking throws.
				this.Parsed = ParsedStatus.Complete;

			}
			catch (Exception e)
			{
				this.Parsed = ParsedStatus.Failed;
				Globals.DebugOut(e.Message);
				throw;
			}
		}
	}
}
