/*
 * Builds the argument-free GetSyncTime request, function 113 on interface 1. Serializing writes no
 * bytes, and parsing only marks the object complete.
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
	internal class GetSyncTime_Request : DeviceRequest<GetSyncTime_Request>
	{
		/// <summary>
		/// 113 matches GetSyncTime_Response.Id, pairing the two classes.
		/// </summary>
		public new const byte Id = 113;
		public GetSyncTime_Request()
		{
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "GetSyncTime";}}
		public override byte Func_InterfaceId {get {return 1;}}
		/// <summary>
		/// Returns a new TU16 of 3 on each read.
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
				throw;
			}
			finally
			{
			}
		}
		/// <summary>
		/// Ignores the reader and count; Parsed becomes Complete, and the catch would record Failed
		/// before rethrowing.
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
