/*
 * Builds the payload-free GetCapabilities request, function 111 on interface 1. It is marked
 * Obsolete, so any code that refers to it gets a compiler warning. GetCapabilitiesV2_Request is
 * the shown counterpart, with Id 116.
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
    [Request]
	internal class GetCapabilities_Request : DeviceRequest<GetCapabilities_Request>
	{
		public new const byte Id = 111;
		public GetCapabilities_Request()
		{
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "GetCapabilities";}}
		public override byte Func_InterfaceId {get {return 1;}}
		/// <summary>
		/// Returns a new TU16 on every read, so callers never share one timeout instance.
		/// </summary>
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
		/// Takes nothing from the reader and ignores count before setting Parsed to Complete.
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
