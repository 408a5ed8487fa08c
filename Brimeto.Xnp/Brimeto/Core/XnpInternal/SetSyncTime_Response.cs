/*
 * Models the bodiless reply to SetSyncTime, function 109 on interface 1. ToBinaryStream produces
 * no bytes, and ParseBinaryStream sets Parsed to Complete without using the reader or count.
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
	internal class SetSyncTime_Response : DeviceResponse<SetSyncTime_Response>
	{
		public new const byte Id = 109;
		public SetSyncTime_Response()
		{
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "SetSyncTime";}}
		public override byte Func_InterfaceId {get {return 1;}}
		public override TU16 DefaultTimeOut {get { return new TU16(3); } }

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
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Recorded before rethrowing, so Parsed reflects the failure once the exception
				// leaves.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
