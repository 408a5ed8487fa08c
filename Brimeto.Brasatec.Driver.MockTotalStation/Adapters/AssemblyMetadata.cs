namespace Adapters
{
  /// <summary>
  /// Constants are compiled into callers, so changing a value here needs those callers rebuilt.
  /// </summary>
  internal static class AssemblyMetadata
  {
    /// <summary>Manufacturer of the Device</summary>
    internal const string Company = "Brimeto Inc.";

    /// <summary>Model of the Device</summary>
    internal const string Product = "Brimeto Precision SDK";

    /// <summary>Copyright of the Device Driver</summary>
    internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";

    /// <summary>Assembly version number</summary>
    internal const string AssemblyVersion = "2018.0.0.0";

    /// <summary>Full file version number</summary>
    internal const string FileVersion = "2018.0.110.16416";
  }
}
