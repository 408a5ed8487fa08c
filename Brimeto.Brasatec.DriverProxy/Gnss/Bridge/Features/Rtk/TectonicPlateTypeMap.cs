using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Bridge.Features.Rtk
{
    /// <summary>
    /// Declares no Fill override: the managed and native tectonic plates are paired by name.
    /// </summary>
    public class TectonicPlateTypeMap : MappingTable<TectonicPlateTypeMap, TectonicPlate, TectonicPlateProxy>
    {
    }
}
