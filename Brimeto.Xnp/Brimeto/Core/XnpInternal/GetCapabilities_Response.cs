/*
 * Holds the reply to the obsolete GetCapabilities call (Id 111): an array of Capability elements
 * rather than the CapabilityV2 used by the V2 reply. Writing delegates to the array's own
 * ToBinaryStream. Reading replaces the array via Globals.UnPack and records Parsed as Complete, or
 * as Failed before the exception is rethrown.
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
	[System.Obsolete]
    [Response]
	internal class GetCapabilities_Response : DeviceResponse<GetCapabilities_Response>
	{
		private TArray<Capability> m_CapabilityArray;
		public new const byte Id = 111;
		public GetCapabilities_Response()
		{
			// Starts with a new TArray, so ToBinaryStream does not call into a null field on a
			// default-built response.
			m_CapabilityArray = new TArray<Capability>();
		}
		public GetCapabilities_Response(TArray<Capability> capabilityArray)
		{
			m_CapabilityArray = capabilityArray;
		}

		/// <summary>
		/// Converts between TArray&lt;Capability&gt; and Capability[] in both directions.
		/// </summary>
		public Capability[] CapabilityArray
		{
			get { return m_CapabilityArray; }
			set { m_CapabilityArray = value; }
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "GetCapabilities";}}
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
				// Rethrows the same exception with its original stack trace; nothing is cleaned up
				// here.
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
