/*
 * Declares the two device kinds the protocol layer knows, each with a numeric device type, a
 * display name and a table pairing interface ids with interface names. One instance of each is
 * gathered into the static list that CoreProtocol hands out. The static Devices property and the
 * overridable ProtocolDevices both return that same array. A subclass can therefore offer a
 * different device set through ProtocolDevices while static callers still see these two.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;

// ReSharper disable CheckNamespace
namespace Brimeto.Core.Core
{
    #region Device Definitions

    [Brimeto.Types.Device]
	internal class Supervisor_Device : Brimeto.Types.Devices.DeviceDefinition
	{
		public override InterfaceDefinition[] Interfaces
		{
			get
			{
				return this.interfaces;
			}
		}

		public override int DeviceType
		{
			get
			{
				return 255;
			}
		}

		public override string DeviceName
		{
			get
			{
				return "Supervisor";
			}
		}

		/// <summary>
		/// The table holds eleven interfaces. The Supervisor interface shares the value 255 with
		/// the device type, and id 2 is the DeviceCommon interface that the variable classes name
		/// through Func_InterfaceId.
		/// </summary>
		protected Brimeto.Types.Devices.InterfaceDefinition[] interfaces =
			 new Brimeto.Types.Devices.InterfaceDefinition[] {
					new Brimeto.Types.Devices.InterfaceDefinition(255,"Supervisor"),
					new Brimeto.Types.Devices.InterfaceDefinition(1,"XnpInternal"),
					new Brimeto.Types.Devices.InterfaceDefinition(2,"DeviceCommon"),
					new Brimeto.Types.Devices.InterfaceDefinition(25,"Variables"),
					new Brimeto.Types.Devices.InterfaceDefinition(16,"FileTransfer"),
					new Brimeto.Types.Devices.InterfaceDefinition(254,"SupervisorDiagnostic"),
					new Brimeto.Types.Devices.InterfaceDefinition(96,"Battery"),
					new Brimeto.Types.Devices.InterfaceDefinition(253,"WirelessNetworking"),
					new Brimeto.Types.Devices.InterfaceDefinition(252,"InstrumentConnect"),
					new Brimeto.Types.Devices.InterfaceDefinition(248,"SupervisorManagement"),
					new Brimeto.Types.Devices.InterfaceDefinition(24,"OneWireManagement")
			 };
	}
	#endregion
	#region Test Devices
	[Brimeto.Types.Device]
	internal class Test_Device : Brimeto.Types.Devices.DeviceDefinition
	{
		/// <summary>
		/// The getter returns the field array itself, so a caller that changes an element changes
		/// this instance's table.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get
			{
				return this.interfaces;
			}
		}

		public override int DeviceType
		{
			get
			{
				return 100;
			}
		}

		public override string DeviceName
		{
			get
			{
				return "Test";
			}
		}

		/// <summary>
		/// The test device carries four of the supervisor's interfaces, with the same ids and
		/// names, under device type 100.
		/// </summary>
		protected Brimeto.Types.Devices.InterfaceDefinition[] interfaces =
	new Brimeto.Types.Devices.InterfaceDefinition[] {
                    new Brimeto.Types.Devices.InterfaceDefinition(2,"DeviceCommon"),
					new Brimeto.Types.Devices.InterfaceDefinition(25,"Variables"),
					new Brimeto.Types.Devices.InterfaceDefinition(16,"FileTransfer"),
                    new Brimeto.Types.Devices.InterfaceDefinition(1,"XnpInternal")
	};
	}
	#endregion

	#region Common XNP Implementation
	internal class CoreProtocol : Brimeto.Types.Devices.IProtocolDefinition
	{
		/// <summary>
		/// The array is built once, when the type is initialized. Both getters return this array
		/// itself, so every caller sees a change made to any element.
		/// </summary>
		static Brimeto.Types.Devices.DeviceDefinition[] devices =
			 new Brimeto.Types.Devices.DeviceDefinition[] {
                    new Brimeto.Core.Core.Supervisor_Device(),
                    new Brimeto.Core.Core.Test_Device()
			 };

		public static Brimeto.Types.Devices.DeviceDefinition[] Devices
		{
			get
			{
				return devices;
			}
		}

		public virtual Brimeto.Types.Devices.DeviceDefinition[] ProtocolDevices
		{
			get
			{
				return devices;
			}
		}
	}
	#endregion
}
