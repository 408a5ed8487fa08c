/*
 * Builds the PrepareStateChange request, function 117 on interface 1, carrying a TU32 flags value
 * and a target DevicePowerState. ToBinaryStream writes Flags and then the enum via
 * TrblSerializeRoot.WriteEnum. ParseBinaryStream reads them back in that same order, so changing
 * the order on only one side would misread both fields. Its timeout of 30 is ten times the 3 used
 * by most shown calls.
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
	internal class PrepareStateChange_Request : DeviceRequest<PrepareStateChange_Request>
	{
		private TU32 m_Flags;
		private DevicePowerState m_TargetStateId;
		public new const byte Id = 117;
		public PrepareStateChange_Request()
		{
			// An unset request serializes its flags as 0 and its target as DevicePowerState.None.
			m_Flags = new TU32(0u);
			m_TargetStateId = DevicePowerState.None;
		}
		public PrepareStateChange_Request(TU32 flags, DevicePowerState targetStateId)
		{
			m_Flags = flags;
			m_TargetStateId = targetStateId;
		}

		public TU32 Flags
		{
			get { return m_Flags; }
			set { m_Flags = value; }
		}

		public DevicePowerState TargetStateId
		{
			get { return m_TargetStateId; }
			set { m_TargetStateId = value; }
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "PrepareStateChange";}}
		public override byte Func_InterfaceId {get {return 1;}}
		public override TU16 DefaultTimeOut {get { return new TU16(30); } }

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				m_Flags.ToBinaryStream(writer);
				TrblSerializeRoot.WriteEnum<DevicePowerState>(m_TargetStateId, writer);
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
				Globals.UnPack(reader, out m_Flags);
				// Must follow the Flags read, matching the order in which ToBinaryStream writes
				// the two fields.
				m_TargetStateId = (DevicePowerState)TrblSerializeRoot.ReadEnum<DevicePowerState>(reader);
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
