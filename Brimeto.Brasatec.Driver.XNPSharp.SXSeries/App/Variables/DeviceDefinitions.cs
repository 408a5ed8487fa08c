using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	/// <summary>
	/// Device definition for the Ccb camera device
	/// </summary>
	[Device()]
	internal class CcbCameraDevice : DeviceDefinition
	{
		/// <summary>
		/// Device interface definitions
		/// </summary>
		protected InterfaceDefinition[] interfaces = new InterfaceDefinition[] { 
		new InterfaceDefinition(2, "DeviceCommon"),
		new InterfaceDefinition(1, "XnpInternal"),
		new InterfaceDefinition(16, "FileTransfer"),
		new InterfaceDefinition(22, "ServoFocus"),
		new InterfaceDefinition(25, "Variables"),
		new InterfaceDefinition(32, "CommonDiagnostics"),
		new InterfaceDefinition(27, "CameraS"),
		new InterfaceDefinition(38, "CoordTransform"),
		new InterfaceDefinition(39, "CameraSTest"),
		new InterfaceDefinition(51, "CameraDeveloper"),
		new InterfaceDefinition(24, "OneWireManagement"),
		new InterfaceDefinition(52, "ServoFocusService"),
		};

		/// <summary>
		/// Returns the shared array itself, so a caller that changes an element changes this
		/// instance's list.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get { return interfaces; }
		}

		/// Gets the device type of the Ccb camera device.
		public override Int32 DeviceType
		{
			// The device type number identifies this device; it must not collide with the other
			// definitions here.
			get { return 0x0017; }
		}

		/// <summary>
		/// The name is returned verbatim; other code may match on this exact spelling.
		/// </summary>
		public override string DeviceName
		{
			get { return "Ccb_Camera"; }
		}
	};

	/// <summary>
	/// Device definition for CoordTransformImpl device
	/// </summary>
	[Device()]
	internal class CoordTransformDevice : DeviceDefinition
	{
		/// <summary>
		/// Device interface definitions
		/// </summary>
		protected InterfaceDefinition[] interfaces = new InterfaceDefinition[] { 
		new InterfaceDefinition(38, "CoordTransform"),
		};

		/// <summary>
		/// This device lists only the CoordTransform interface, number 38, also listed by the
		/// camera device.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get { return interfaces; }
		}

		/// Gets the device type of the CoordTransformImpl device.
		public override Int32 DeviceType
		{
			// Device type numbers are unique among the definitions in this file.
			get { return 0x001a; }
		}

		public override string DeviceName
		{
			get { return "CoordTransformImpl"; }
		}
	};

	/// <summary>
	/// Device definition for the Deflection device
	/// </summary>
	[Device()]
	internal class DeflectionDevice : DeviceDefinition
	{
		/// <summary>
		/// Device interface definitions
		/// </summary>
		protected InterfaceDefinition[] interfaces = new InterfaceDefinition[] { 
		new InterfaceDefinition(1, "XnpInternal"),
		new InterfaceDefinition(2, "DeviceCommon"),
		new InterfaceDefinition(17, "Deflection"),
		new InterfaceDefinition(18, "DeflectionTest"),
		new InterfaceDefinition(25, "Variables"),
		new InterfaceDefinition(19, "Stm32"),
		new InterfaceDefinition(35, "GenericFirmwareUpdate"),
		new InterfaceDefinition(32, "CommonDiagnostics"),
		new InterfaceDefinition(42, "GenericDevice"),
		};

		/// <summary>
		/// The interface numbers are not sorted; order in the array follows the declaration, not
		/// the number.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get { return interfaces; }
		}

		/// Gets the device type of the Deflection device.
		public override Int32 DeviceType
		{
			// Distinct from the loader device type, which is the next number.
			get { return 0x0012; }
		}

		public override string DeviceName
		{
			get { return "Deflection"; }
		}
	};

	/// <summary>
	/// Device definition for the Deflection Loader device
	/// </summary>
	[Device()]
	internal class DeflectionLoaderDevice : DeviceDefinition
	{
		/// <summary>
		/// Device interface definitions
		/// </summary>
		protected InterfaceDefinition[] interfaces = new InterfaceDefinition[] { 
		new InterfaceDefinition(1, "XnpInternal"),
		new InterfaceDefinition(2, "DeviceCommon"),
		new InterfaceDefinition(19, "Stm32"),
		new InterfaceDefinition(35, "GenericFirmwareUpdate"),
		};

		/// <summary>
		/// The loader offers only the common, internal, Stm32 and firmware update interfaces.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get { return interfaces; }
		}

		/// Gets the device type of the Xnp Deflection Loader device.
		public override Int32 DeviceType
		{
			// Separate device type from the Deflection device although both list Stm32 and
			// firmware update.
			get { return 0x0013; }
		}

		public override string DeviceName
		{
			get { return "DeflectionLoader"; }
		}
	};

	/// <summary>
	/// Device definition for the Diagnostic Manager device
	/// </summary>
	[Device()]
	internal class DiagnosticManagerDevice : DeviceDefinition
	{
		/// <summary>
		/// Device interface definitions
		/// </summary>
		protected InterfaceDefinition[] interfaces = new InterfaceDefinition[] { 
		new InterfaceDefinition(2, "DeviceCommon"),
		new InterfaceDefinition(1, "XnpInternal"),
		new InterfaceDefinition(25, "Variables"),
		new InterfaceDefinition(32, "CommonDiagnostics"),
		new InterfaceDefinition(26, "DiagnosticManager"),
		new InterfaceDefinition(16, "FileTransfer"),
		};

		/// <summary>
		/// Returns the array field itself, not a copy.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get { return interfaces; }
		}

		/// Gets the device type of the Xnp Diagnostic Manager device.
		public override Int32 DeviceType
		{
			// Device type numbers are unique among the definitions in this file.
			get { return 0x0014; }
		}

		public override string DeviceName
		{
			get { return "DiagnosticManager"; }
		}
	};

	/// <summary>
	/// Device definition for the edm device
	/// </summary>
	[Device()]
	internal class EdmDevice : DeviceDefinition
	{
		/// <summary>
		/// Device interface definitions
		/// </summary>
		protected InterfaceDefinition[] interfaces = new InterfaceDefinition[] { 
		new InterfaceDefinition(2, "DeviceCommon"),
		new InterfaceDefinition(21, "EdmTest"),
		new InterfaceDefinition(1, "XnpInternal"),
		new InterfaceDefinition(23, "Serial"),
		new InterfaceDefinition(11, "Edm"),
		new InterfaceDefinition(50, "Mx35"),
		new InterfaceDefinition(25, "Variables"),
		new InterfaceDefinition(32, "CommonDiagnostics"),
		new InterfaceDefinition(35, "GenericFirmwareUpdate"),
		new InterfaceDefinition(44, "EdmService"),
		new InterfaceDefinition(46, "Mx35Service"),
		new InterfaceDefinition(47, "Mx35Test"),
		new InterfaceDefinition(42, "GenericDevice"),
		};

		/// <summary>
		/// The array holds thirteen interfaces in declaration order, not numeric order.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get { return interfaces; }
		}

		/// Gets the device type of the Xnp edm device.
		public override Int32 DeviceType
		{
			// Device type numbers are unique among the definitions in this file.
			get { return 0x0005; }
		}

		public override string DeviceName
		{
			get { return "Edm"; }
		}
	};

	/// <summary>
	/// Device definition for the ImDebugImpl device
	/// </summary>
	[Device()]
	internal class ImDebugDevice : DeviceDefinition
	{
		/// <summary>
		/// Device interface definitions
		/// </summary>
		protected InterfaceDefinition[] interfaces = new InterfaceDefinition[] { 
		new InterfaceDefinition(37, "ImDebug"),
		};

		/// <summary>
		/// Lists only ImDebug, number 37, which the instrument manager device also lists.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get { return interfaces; }
		}

		/// Gets the device type of the ImDebugImpl device.
		public override Int32 DeviceType
		{
			// Device type numbers are unique among the definitions in this file.
			get { return 0x0019; }
		}

		public override string DeviceName
		{
			get { return "ImDebugImpl"; }
		}
	};

	/// <summary>
	/// Device definition for the instrument manager device
	/// </summary>
	[Device()]
	internal class InstrumentManagerDevice : DeviceDefinition
	{
		/// <summary>
		/// Device interface definitions
		/// </summary>
		protected InterfaceDefinition[] interfaces = new InterfaceDefinition[] { 
		new InterfaceDefinition(2, "DeviceCommon"),
		new InterfaceDefinition(1, "XnpInternal"),
		new InterfaceDefinition(14, "InstrumentManager"),
		new InterfaceDefinition(25, "Variables"),
		new InterfaceDefinition(16, "FileTransfer"),
		new InterfaceDefinition(32, "CommonDiagnostics"),
		new InterfaceDefinition(37, "ImDebug"),
		new InterfaceDefinition(48, "InstrumentManagerService"),
		new InterfaceDefinition(49, "Panorama"),
		new InterfaceDefinition(54, "CameraUserCalibration"),
		};

		/// <summary>
		/// Returns the array field itself, not a copy.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get { return interfaces; }
		}

		/// Gets the device type of the Xnp instrument manager device.
		public override Int32 DeviceType
		{
			// Device type numbers are unique among the definitions in this file.
			get { return 0x0010; }
		}

		public override string DeviceName
		{
			get { return "InstrumentManager"; }
		}
	};

	/// <summary>
	/// Device definition for the PCS device
	/// </summary>
	[Device()]
	internal class PcsDevice : DeviceDefinition
	{
		/// <summary>
		/// Device interface definitions
		/// </summary>
		protected InterfaceDefinition[] interfaces = new InterfaceDefinition[] { 
		new InterfaceDefinition(2, "DeviceCommon"),
		new InterfaceDefinition(15, "PcsTest"),
		new InterfaceDefinition(1, "XnpInternal"),
		new InterfaceDefinition(23, "Serial"),
		new InterfaceDefinition(3, "Pcs"),
		new InterfaceDefinition(50, "Mx35"),
		new InterfaceDefinition(12, "AngleTest"),
		new InterfaceDefinition(25, "Variables"),
		new InterfaceDefinition(20, "ServoTest"),
		new InterfaceDefinition(32, "CommonDiagnostics"),
		new InterfaceDefinition(36, "PcsService"),
		new InterfaceDefinition(46, "Mx35Service"),
		new InterfaceDefinition(47, "Mx35Test"),
		};

		/// <summary>
		/// The array holds thirteen interfaces in declaration order, not numeric order.
		/// </summary>
		public override InterfaceDefinition[] Interfaces
		{
			get { return interfaces; }
		}

		/// Gets the device type of the Xnp PCS device.
		public override Int32 DeviceType
		{
			// Device type numbers are unique among the definitions in this file.
			get { return 0x0003; }
		}

		public override string DeviceName
		{
			get { return "Pcs"; }
		}
	};
};
