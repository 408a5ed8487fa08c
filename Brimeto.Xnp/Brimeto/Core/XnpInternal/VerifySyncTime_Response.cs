/*
 * Models the bodiless reply to VerifySyncTime, with Id 115 like its request. It has no fields,
 * ToBinaryStream writes nothing, and ParseBinaryStream sets Parsed to Complete without reading.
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
	internal class VerifySyncTime_Response : DeviceResponse<VerifySyncTime_Response>
	{
		public new const byte Id = 115;
		public VerifySyncTime_Response()
		{
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "VerifySyncTime";}}
		public override byte Func_InterfaceId {get {return 1;}}
		/// <summary>
		/// Matches the request's timeout of 3.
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
				// Rethrows the same exception with its stack trace intact; the empty finally does
				// nothing.
				throw;
			}
			finally
			{
			}
		}
		/// <summary>
		/// count is ignored and no bytes are consumed from the reader.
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
