/*
 * Represents the empty reply to SyncClockAvailable, with Id 110 like its request. It carries no
 * data, so serialization writes nothing and parsing just sets Parsed to Complete.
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
	internal class SyncClockAvailable_Response : DeviceResponse<SyncClockAvailable_Response>
	{
		/// <summary>
		/// Hides the base Id; compiler warnings 108 and 114 for member hiding are disabled above.
		/// </summary>
		public new const byte Id = 110;
		public SyncClockAvailable_Response()
		{
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "SyncClockAvailable";}}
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
		/// <summary>
		/// Neither the reader nor count is used, so a reply with a body would leave those bytes
		/// unread here.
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
