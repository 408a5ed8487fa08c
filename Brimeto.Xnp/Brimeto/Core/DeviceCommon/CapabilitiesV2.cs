/*
 * Carries a list of CapabilityV2 records as variable 514 on interface 2, category 4, and
 * serializes it as one TArray. The list goes out through the TArray's own ToBinaryStream and comes
 * back through Globals.UnPack, which replaces the stored TArray. Equality delegates to the
 * TArray's Equals.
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
	internal class CapabilitiesV2 : Brimeto.Types.Devices.VariableType
	{
		public const ushort VariableId = 514;

		private Brimeto.Types.TArray<Brimeto.Core.CommonTypes.CapabilityV2> capabilityList;

		public CapabilitiesV2()
		{
			this.capabilityList = new Brimeto.Types.TArray<Brimeto.Core.CommonTypes.CapabilityV2>();
		}

		public CapabilitiesV2(Brimeto.Types.TArray<Brimeto.Core.CommonTypes.CapabilityV2> capabilityList)
		{
			this.capabilityList = capabilityList;
		}

		/// <summary>
		/// The public form is a plain CapabilityV2 array. The getter and setter convert to and from
		/// the stored TArray through conversions that TArray must supply.
		/// </summary>
		public Brimeto.Core.CommonTypes.CapabilityV2[] CapabilityList
		{
			get
			{
				return this.capabilityList;
			}

			set
			{
				this.capabilityList = value;
			}
		}

		public override ushort Variable_Id
		{
			get
			{
				return CapabilitiesV2.VariableId;
			}
		}

		public override ushort Category
		{
			get
			{
				return 4;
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
		/// Every instance gets the same hash, so the hash never conflicts with the list-based
		/// Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			CapabilitiesV2 tst;

			if (obj == null)
			{
				return false;
			}

			// Only an exact CapabilitiesV2 is compared by list. Any other type, subclasses
			// included, falls back to the base Equals.
			if (obj.GetType() != typeof(CapabilitiesV2))
			{
				return base.Equals(obj);
			}

			tst = (CapabilitiesV2)obj;

			if (!this.capabilityList.Equals(tst.capabilityList))
			{
				return false;
			}

			return true;
		}

		public static bool operator ==(CapabilitiesV2 a, CapabilitiesV2 b)
		{
			// Null on both sides counts as equal and null on the left alone as unequal. All other
			// cases go to Equals.
			if ((object)a == null) if ((object)b == null) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(CapabilitiesV2 a, CapabilitiesV2 b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.capabilityList.ToBinaryStream(writer);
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
				// The out argument overwrites the list field with the unpacked list. Parsed
				// becomes Complete only if that succeeds; otherwise it becomes Failed before the
				// exception is logged and rethrown.
				Globals.UnPack(reader, out this.capabilityList);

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
