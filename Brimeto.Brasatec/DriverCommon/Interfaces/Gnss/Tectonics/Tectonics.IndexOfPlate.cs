using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics
{
    public partial class Tectonics
    {
        /// <summary>
        /// Index in <see cref="PlatePolygons"/> of the first entry of the given plate; 0 when the plate has no
        /// entry, which callers take as "no parent".
        /// </summary>
        internal static int IndexOfPlate(TectonicPlate plate)
        {
            for (int index = 0; index < PlatePolygons.Count; index++)
            {
                if (plate != TectonicPlate.Undefined && PlatePolygons[index].Plate == plate)
                {
                    return index;
                }
            }

            return 0;
        }
    }
}
