/*
 * Models the device's answer to GetFirmwareVersion (Id 114): a device type byte, a display string,
 * a VersionNumber, a revision number and an array of FirmwarePart sub-parts. The class declares no
 * ToBinaryStream or ParseBinaryStream of its own. Converting it to and from bytes is therefore
 * left to DeviceResponse<T>.
 */
using System;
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
	internal class GetFirmwareVersion_Response : DeviceResponse<GetFirmwareVersion_Response>
	{
		private TU8 m_DeviceType;
		private TStringA m_Display;
		private VersionNumber m_Version;
		private TU32 m_Revision;
		private TArray<FirmwarePart> m_SubParts;
		public new const byte Id = 114;
		/// <summary>
		/// Gives every field a fresh default instance, so a default-built response has no null
		/// fields.
		/// </summary>
		public GetFirmwareVersion_Response()
		{
			m_DeviceType = new TU8();
			m_Display = new TStringA();
			m_Version = new VersionNumber();
			m_Revision = new TU32();
			m_SubParts = new TArray<FirmwarePart>();
		}
		/// <summary>
		/// Stores the five arguments as given, without checks, so a null argument stays null in its
		/// field.
		/// </summary>
		public GetFirmwareVersion_Response(TU8 deviceType, TStringA display, VersionNumber version, TU32 revision, TArray<FirmwarePart> subParts)
		{
			m_DeviceType = deviceType;
			m_Display = display;
			m_Version = version;
			m_Revision = revision;
			m_SubParts = subParts;
		}

		public TU8 DeviceType
		{
			get { return m_DeviceType; }
			set { m_DeviceType = value; }
		}

		public TStringA Display
		{
			get { return m_Display; }
			set { m_Display = value; }
		}

		public VersionNumber Version
		{
			get { return m_Version; }
			set { m_Version = value; }
		}

		public TU32 Revision
		{
			get { return m_Revision; }
			set { m_Revision = value; }
		}

		/// <summary>
		/// Converts between TArray&lt;FirmwarePart&gt; and FirmwarePart[] in both directions.
		/// </summary>
		public FirmwarePart[] SubParts
		{
			get { return m_SubParts; }
			set { m_SubParts = value; }
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "GetFirmwareVersion";}}
		public override byte Func_InterfaceId {get {return 1;}}
		public override TU16 DefaultTimeOut {get { return new TU16(3); } }
	}
}
