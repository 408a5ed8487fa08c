namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Tectonic plates; the names are those of TectonicPlate, which TectonicPlateTypeMap pairs by name.
    /// </summary>
    public enum TectonicPlateProxy
    {
    Undefined,
    NA,
    }
}
