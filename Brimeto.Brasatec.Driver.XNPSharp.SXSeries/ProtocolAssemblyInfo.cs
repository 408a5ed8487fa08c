using Brimeto.Types;

// The protocol interfaces this assembly holds messages for; DeviceSetupHelper.LoadAssembly
// registers the requests, responses and events of each listed interface.
[assembly: ProtocolInterface("Tilt", 4)]
[assembly: ProtocolInterface("Tracker", 5)]
[assembly: ProtocolInterface("Transfer", 8)]
[assembly: ProtocolInterface("Edm", 11)]
[assembly: ProtocolInterface("InstrumentManager", 14)]
[assembly: ProtocolInterface("Deflection", 17)]
[assembly: ProtocolInterface("Stm32", 19)]
[assembly: ProtocolInterface("ServoFocus", 22)]
[assembly: ProtocolInterface("DiagnosticManager", 26)]
[assembly: ProtocolInterface("CameraS", 27)]
[assembly: ProtocolInterface("RuntimeData", 33)]
[assembly: ProtocolInterface("GenericFirmwareUpdate", 35)]
[assembly: ProtocolInterface("ImDebug", 37)]
[assembly: ProtocolInterface("CoordTransform", 38)]
[assembly: ProtocolInterface("CameraSTest", 39)]
[assembly: ProtocolInterface("InstrumentManagerService", 48)]
[assembly: ProtocolInterface("Panorama", 49)]
[assembly: ProtocolInterface("Mx35", 50)]
[assembly: ProtocolInterface("CameraDeveloper", 51)]
[assembly: ProtocolInterface("ImageMatching", 53)]
[assembly: ProtocolInterface("CameraUserCalibration", 54)]

// The tests reach the driver and its messages as the stand-in instrument does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Instruments.Tests")]
