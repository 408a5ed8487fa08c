/*
 * Holds a single TStringA connection address as variable 517 on interface 2 and converts it to and
 * from a binary stream. The default constructor fills in a fixed address, so writing or comparing
 * a fresh instance has a value to work with. Only that one string goes on the wire, so write and
 * read stay symmetric.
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
	internal class Var_ConnectionParams : Brimeto.Types.Devices.VariableType
	{
		public const ushort VariableId = 517;

		private Brimeto.Types.TStringA tcpIpAddr;

		public Var_ConnectionParams()
		{
			this.tcpIpAddr = new Brimeto.Types.TStringA("127.0.0.1");
		}

		public Var_ConnectionParams(Brimeto.Types.TStringA tcpIpAddr)
		{
			this.tcpIpAddr = tcpIpAddr;
		}

		public Brimeto.Types.TStringA TcpIpAddr
		{
			get
			{
				return this.tcpIpAddr;
			}

			set
			{
				this.tcpIpAddr = value;
			}
		}

		public override ushort Variable_Id
		{
			get
			{
				return Var_ConnectionParams.VariableId;
			}
		}

		public override ushort Category
		{
			get
			{
				// Evaluates to the constant 16.
				return 10 + 6;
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

		/// <summary>
		/// Returns true when the other object is exactly this type and the two address strings
		/// match by TStringA.Equals. A null argument gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			Var_ConnectionParams tst;

			if (obj == null)
			{
				return false;
			}

			if (obj.GetType() != typeof(Var_ConnectionParams))
			{
				return base.Equals(obj);
			}

			tst = (Var_ConnectionParams)obj;

			if (!this.tcpIpAddr.Equals(tst.tcpIpAddr))
			{
				return false;
			}

			return true;
		}

		public static bool operator ==(Var_ConnectionParams a, Var_ConnectionParams b)
		{
			// Null on both sides counts as equal and null on one side as unequal. Equals handles
			// the rest.
			if ((object)a == null) if ((object)b == null) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_ConnectionParams a, Var_ConnectionParams b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.tcpIpAddr.ToBinaryStream(writer);
			}
			catch (Exception e)
			{
				Globals.DebugOut(e.Message);
				throw;
			}
		}

		/// <summary>
		/// Reading replaces the address field with the unpacked string and only then records
		/// Complete. A failure records Failed, logs the message and rethrows.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out this.tcpIpAddr);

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
