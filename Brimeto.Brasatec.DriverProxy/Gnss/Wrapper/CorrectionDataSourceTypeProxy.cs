/*
 * Correction data source types, numbered without gaps from 0 to 13; appending new sources at the
 * end keeps existing numeric values unchanged.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum CorrectionDataSourceTypeProxy
  {
    CorrectionDataSourceType_NTRIP = 0,
    CorrectionDataSourceType_GSMInternal = 1,
    CorrectionDataSourceType_GSM = 2,
    CorrectionDataSourceType_RadioRover = 3,
    CorrectionDataSourceType_RadioBase = 4,
    CorrectionDataSourceType_BluetoothRover = 5,
    CorrectionDataSourceType_BluetoothBase = 6,
    CorrectionDataSourceType_RTXViaSatellite = 7,
    CorrectionDataSourceType_NTRIPWithVRSPosition = 8,
    CorrectionDataSourceType_SBAS = 9,
    CorrectionDataSourceType_DirectIP = 10,
    CorrectionDataSourceType_DirectIPBase = 11,
    CorrectionDataSourceType_RTXViaIP = 12,
    CorrectionDataSourceType_BrimetoHub = 13
  }
}
