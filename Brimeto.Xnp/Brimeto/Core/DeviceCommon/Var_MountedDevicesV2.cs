/*
 * Represents variable 516, a list of MountedDeviceV2 entries under interface 2 and category 2,
 * with stream conversion and value equality. The whole list is one TArray field. Writing delegates
 * to that TArray, and reading swaps in the TArray that Globals.UnPack produces. The element layout
 * is therefore decided by TArray and MountedDeviceV2 rather than here.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable CheckNamespace
namespace Brimeto.Core.DeviceCommon
{
	[Brimeto.Types.Variable]
	internal class Var_MountedDevicesV2 : Brimeto.Types.Devices.VariableType
	{
		public const ushort VariableId = 516;

		private Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV2> deviceList;

		/// <summary>
		/// The list starts empty rather than null, so a default instance can be serialized or
		/// compared at once.
		/// </summary>
		public Var_MountedDevicesV2()
		{
			this.deviceList = new Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV2>();
		}

		public Var_MountedDevicesV2(Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV2> deviceList)
		{
			this.deviceList = deviceList;
		}

		/// <summary>
		/// The list is exposed as an array. Assigning replaces the whole stored list through
		/// TArray's conversion.
		/// </summary>
		public Brimeto.Core.CommonTypes.MountedDeviceV2[] DeviceList
		{
			get
			{
				return this.deviceList;
			}

			set
			{
				this.deviceList = value;
			}
		}

		public override ushort Variable_Id
		{
			get
			{
				return Var_MountedDevicesV2.VariableId;
			}
		}

		public override ushort Category
		{
			get
			{
				return 2;
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return 2; // XNP_DeviceCommon
			}
		}

		/// <summary>
		/// The hash is constant, which keeps it consistent with Equals for any two lists.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			Var_MountedDevicesV2 tst;

			if (obj == null)
			{
				return false;
			}

			// The list comparison requires an exact type match; otherwise the base Equals decides.
			if (obj.GetType() != typeof(Var_MountedDevicesV2))
			{
				return base.Equals(obj);
			}

			tst = (Var_MountedDevicesV2)obj;

			if (!this.deviceList.Equals(tst.deviceList))
			{
				return false;
			}

			return true;
		}

		public static bool operator ==(Var_MountedDevicesV2 a, Var_MountedDevicesV2 b)
		{
			if ((object)a == null) if ((object)b == null) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_MountedDevicesV2 a, Var_MountedDevicesV2 b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.deviceList.ToBinaryStream(writer);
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
				// Parsed records the outcome: Complete after the list is read, Failed if reading
				// throws. The exception still reaches the caller after it is logged.
				Globals.UnPack(reader, out this.deviceList);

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
