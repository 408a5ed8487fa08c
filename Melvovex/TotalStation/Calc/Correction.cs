using System;

using Melvovex.TotalStation;
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc
{
  public static class Correction
  {
    public static double RefractiveIndex { get; set; } = 269.36;
    public static double CarrierWaveLength { get; set; } = 78.09;
    public static double Humidity { get; set; } = 60.0;
    public static bool EnableWeatherCorrection { get; set; } = true;
    public static double Temperature { get; set; } = 20.0;
    public static double Pressure { get; set; } = 1013.25;
    public static bool EnableCurvatureRefractionCorrection { get; set; } = true;
    public static double CurvatureRefractionParameter { get; set; } = 0.133;
    public static bool EnableScaleCorrection { get; set; } = true;
    public static double ScaleFactor { get; set; } = 1.0;
    public static bool EnableProjectionCorrection { get; set; } = true;
    public static double ProjectionParameter { get; set; }

    public static double CalcPPM()
    {
      // Vapour pressure is the relative humidity fraction times the saturation pressure at
      // Temperature. At 20 and 60 it is about 0.6 * 23.38 = 14.03.
      var vap_pressure = Humidity / 100 * 6.1078 * Math.Exp (17.269 * Temperature / (237.3 + Temperature));
      // At all default settings the terms nearly cancel: 269.36 - 269.91 + 0.54 gives about 0 ppm.
      return
        RefractiveIndex
        - CarrierWaveLength * Pressure / (273.15 + Temperature)
        + 11.27 * vap_pressure / (273.15 + Temperature)
      ;
    }

    /// <summary>
    /// Takes temperature and pressure from the caller but still reads the static Humidity.
    /// </summary>
    public static double CalcPPM(double temperature, double pressure)
    {
      if (!temperature.IsValid() || !pressure.IsValid())
      {
        // Invalid input yields 1.0E-37 rather than NaN, so callers must test for this value.
        return 1.0E-37;
      }
      var vap_pressure = Humidity / 100 * 6.1078 * Math.Exp (17.269 * temperature / (237.3 + temperature));
      return
        RefractiveIndex
        - CarrierWaveLength * pressure / (273.15 + temperature)
        + 11.27 * vap_pressure / (273.15 + temperature)
      ;
    }
  }
}
