// Namespaces the version info file imports; none of their types is used.
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Windows { }
namespace Brimeto.Brasatec.Interfaces.Version { }
