// Namespaces the protocol files import; none of their types is used.
namespace Brimeto.Types.Resources { }
namespace Brimeto.Types.Tsv { }
namespace Brimeto.Contracts { }
namespace Brimeto.Contracts.Portable { }
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner.Windows { }
