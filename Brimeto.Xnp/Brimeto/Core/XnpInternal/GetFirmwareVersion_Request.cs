/*
 * Builds the GetFirmwareVersion request, function 114 on interface 1, which sends no arguments.
 * ToBinaryStream writes nothing, and ParseBinaryStream sets Parsed to Complete without touching
 * the reader.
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
	internal class GetFirmwareVersion_Request : DeviceRequest<GetFirmwareVersion_Request>
	{
		public new const byte Id = 114;
		public GetFirmwareVersion_Request()
		{
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "GetFirmwareVersion";}}
		public override byte Func_InterfaceId {get {return 1;}}
		/// <summary>
		/// A timeout of 3, one more than the capability queries use, and the same value the paired
		/// response reports.
		/// </summary>
		public override TU16 DefaultTimeOut {get { return new TU16(3); } }

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// done.
			}
			catch (Exception)
			{
				// Rethrows unchanged with its stack trace; the empty finally adds nothing.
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
