/*
 * Builds the GetCapabilitiesV2 request, function 116 on interface 1, which carries no payload.
 * Serializing writes nothing, and parsing only marks the object complete.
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
    [Request]
	internal class GetCapabilitiesV2_Request : DeviceRequest<GetCapabilitiesV2_Request>
	{
		/// <summary>
		/// Hides the base Id with 116, the same value GetCapabilitiesV2_Response uses, so a request
		/// and its reply share one function id.
		/// </summary>
		public new const byte Id = 116;
		public GetCapabilitiesV2_Request()
		{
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
				// done.
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			}
		}
		/// <summary>
		/// Consumes no bytes from the reader and ignores count, then sets Parsed to Complete.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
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
