using Melvovex.Container;

namespace ContainerDefine
{
    /// <summary>
    /// Stored atmospheric correction settings; the defaults are those of
    /// Melvovex.TotalStation.Calc.Correction.
    /// </summary>
    public class RegCorr : IContainerData
    {
        /// <summary>
        /// Air pressure, in hPa.
        /// </summary>
        public double Pressure { get; set; } = 1013.25;

        /// <summary>
        /// Air temperature, in degrees Celsius.
        /// </summary>
        public double Temperature { get; set; } = 20.0;

        /// <summary>
        /// Whether the weather correction is applied to distances.
        /// </summary>
        public bool Weather { get; set; } = true;
    }
}
