/*
 * Defines variable 518, an array of TU32 numbers under interface 2 and category 32, and moves it
 * through a binary stream as a single TArray. Reading and writing both delegate to TArray and
 * Globals.UnPack. Parsed records whether the last read finished or failed.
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
	internal class Var_Test100 : Brimeto.Types.Devices.VariableType
	{
		public const ushort VariableId = 518;

		/// <summary>
		/// The field is named value, so inside the Value setter it must be qualified with this to
		/// tell it apart from the setter's implicit value parameter.
		/// </summary>
		private Brimeto.Types.TArray<Brimeto.Types.TU32> value;

		public Var_Test100()
		{
			this.value = new Brimeto.Types.TArray<Brimeto.Types.TU32>();
		}

		public Var_Test100(Brimeto.Types.TArray<Brimeto.Types.TU32> value)
		{
			this.value = value;
		}

		/// <summary>
		/// The property converts between the stored TArray and a plain TU32 array in both
		/// directions.
		/// </summary>
		public Brimeto.Types.TU32[] Value
		{
			get
			{
				return this.value;
			}

			set
			{
				this.value = value;
			}
		}

		public override ushort Variable_Id
		{
			get
			{
				return Var_Test100.VariableId;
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
			Var_Test100 tst;

			if (obj == null)
			{
				return false;
			}

			if (obj.GetType() != typeof(Var_Test100))
			{
				return base.Equals(obj);
			}

			tst = (Var_Test100)obj;

			if (!this.value.Equals(tst.value))
			{
				return false;
			}

			return true;
		}

		public static bool operator ==(Var_Test100 a, Var_Test100 b)
		{
			// With a null left operand, the result is true only when the right operand is also
			// null.
			if ((object)a == null) if ((object)b == null) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_Test100 a, Var_Test100 b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.value.ToBinaryStream(writer);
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
				// The field is replaced with the unpacked array. The exception path marks Failed
				// and rethrows after logging.
				Globals.UnPack(reader, out this.value);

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
