using System.Runtime.CompilerServices;
using Brimeto.Types;

// The protocol interfaces this assembly holds messages for; DeviceSetupHelper.LoadAssembly
// registers the requests, responses and events of each listed interface.
[assembly: ProtocolInterface("XnpInternal", 0x01)]
[assembly: ProtocolInterface("DeviceCommon", 0x02)]
[assembly: ProtocolInterface("FileTransfer", 0x10)]
[assembly: ProtocolInterface("Serial", 0x17)]
[assembly: ProtocolInterface("OneWireManagement", 0x18)]
[assembly: ProtocolInterface("Variables", 0x19)]
[assembly: ProtocolInterface("CommonDiagnostics", 0x20)]
[assembly: ProtocolInterface("Battery", 0x60)]
[assembly: ProtocolInterface("SupervisorManagement", 0xF8)]
[assembly: ProtocolInterface("CmdMgr", 0xFB)]
[assembly: ProtocolInterface("InstrumentConnect", 0xFC)]
[assembly: ProtocolInterface("WirelessNetworking", 0xFD)]
[assembly: ProtocolInterface("SupervisorDiagnostic", 0xFE)]
[assembly: ProtocolInterface("Supervisor", 0xFF)]

// The SX-series driver derives its messages and driver classes from the internal types here.
[assembly: InternalsVisibleTo("Brimeto.Brasatec.Driver.XNPSharp.SXSeries")]
[assembly: InternalsVisibleTo("XnpInstrument")]
[assembly: InternalsVisibleTo("Instruments.Tests")]
