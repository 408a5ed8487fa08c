/*
 * Measurement methods. Value 0 is the antenna phase center, and slots 0 to 9 take values 1 to 10,
 * one above their slot index.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum MeasurementMethodProxy
  {
    MeasurementMethod_AntennaPhaseCenter = 0,
    MeasurementMethodSlot0 = 1,
    MeasurementMethodSlot1 = 2,
    MeasurementMethodSlot2 = 3,
    MeasurementMethodSlot3 = 4,
    MeasurementMethodSlot4 = 5,
    MeasurementMethodSlot5 = 6,
    MeasurementMethodSlot6 = 7,
    MeasurementMethodSlot7 = 8,
    MeasurementMethodSlot8 = 9,
    MeasurementMethodSlot9 = 10
  }
}
