/*
 * Carries a device's reply to GetCapabilitiesV2: an array of CapabilityV2 entries, which is the
 * whole payload. ToBinaryStream hands the array to its own serializer. ParseBinaryStream fills the
 * field back through Globals.UnPack, setting Parsed to Complete on success, or to Failed before
 * rethrowing any error.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Smi;
using Brimeto.Core.SupervisorBase;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Events;
#pragma warning disable 108,114

namespace Brimeto.Core.XnpInternal
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", MessageId = "Brimeto.Core.Smi.NetworkInfo", Justification = "MACHINE GENERATED")]
    [Response]
	internal class GetCapabilitiesV2_Response : DeviceResponse<GetCapabilitiesV2_Response>
	{
		private TArray<CapabilityV2> m_CapabilityArray;
		public new const byte Id = 116;
		public GetCapabilitiesV2_Response()
		{
			m_CapabilityArray = new TArray<CapabilityV2>();
		}
		public GetCapabilitiesV2_Response(TArray<CapabilityV2> capabilityArray)
		{
			m_CapabilityArray = capabilityArray;
		}

		/// <summary>
		/// Exposes the TArray field as a plain CapabilityV2 array, so both accessors rely on
		/// conversions between TArray&lt;CapabilityV2&gt; and CapabilityV2[].
		/// </summary>
		public CapabilityV2[] CapabilityArray
		{
			get { return m_CapabilityArray; }
			set { m_CapabilityArray = value; }
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "GetCapabilitiesV2";}}
		public override byte Func_InterfaceId {get {return 1;}}
		public override TU16 DefaultTimeOut {get { return new TU16(2); } }

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				m_CapabilityArray.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Replaces the field through the out parameter, so the array made by the default
				// constructor is not the one kept after parsing.
				Globals.UnPack(reader, out m_CapabilityArray);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
