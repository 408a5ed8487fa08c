/*
 * Builds the SyncClockAvailable request, function 110 on interface 1, whose only payload is a
 * TBool availability flag. ToBinaryStream writes that flag through its own serializer.
 * ParseBinaryStream restores it with Globals.UnPack, setting Parsed to Complete, or to Failed
 * before rethrowing.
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
	internal class SyncClockAvailable_Request : DeviceRequest<SyncClockAvailable_Request>
	{
		private TBool m_Available;
		public new const byte Id = 110;
		public SyncClockAvailable_Request()
		{
			// A default-built request holds a new TBool rather than null, so it can be serialized
			// at once.
			m_Available = new TBool();
		}
		public SyncClockAvailable_Request(TBool available)
		{
			m_Available = available;
		}

		public TBool Available
		{
			get { return m_Available; }
			set { m_Available = value; }
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "SyncClockAvailable";}}
		public override byte Func_InterfaceId {get {return 1;}}
		/// <summary>
		/// Returns a new TU16 of 3 on every read.
		/// </summary>
		public override TU16 DefaultTimeOut {get { return new TU16(3); } }

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				m_Available.ToBinaryStream(writer);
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
				// The flag is the only value read, so count is not consulted.
				Globals.UnPack(reader, out m_Available);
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
