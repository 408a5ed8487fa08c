/*
 * Builds the VerifySyncTime request, function 115 on interface 1, carrying one TU32 capture
 * timeout. ToBinaryStream writes it with the value's own serializer. ParseBinaryStream reads it
 * back with Globals.UnPack, marking Parsed Complete, or Failed and rethrowing if the read throws.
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
	internal class VerifySyncTime_Request : DeviceRequest<VerifySyncTime_Request>
	{
		/// <summary>
		/// Separate from DefaultTimeOut: this value travels in the payload, while DefaultTimeOut is
		/// a property of the request object.
		/// </summary>
		private TU32 m_CaptureTimeout;
		public new const byte Id = 115;
		public VerifySyncTime_Request()
		{
			// Starts as a new TU32, so a default request can be written without hitting a null
			// field.
			m_CaptureTimeout = new TU32();
		}
		public VerifySyncTime_Request(TU32 captureTimeout)
		{
			m_CaptureTimeout = captureTimeout;
		}

		public TU32 CaptureTimeout
		{
			get { return m_CaptureTimeout; }
			set { m_CaptureTimeout = value; }
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "VerifySyncTime";}}
		public override byte Func_InterfaceId {get {return 1;}}
		/// <summary>
		/// A new TU16 of 3 is created on each read.
		/// </summary>
		public override TU16 DefaultTimeOut {get { return new TU16(3); } }

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				m_CaptureTimeout.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out m_CaptureTimeout);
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
