/*
 * Kinds of GNSS observations, numbered without gaps from 0 to 24, covering position, quality,
 * time, tilt and velocity data.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum GNSSObservationTypeProxy
  {
    OT_Coordinate = 0,
    OT_SolutionType = 1,
    OT_HDSolutionType = 2,
    OT_RMS = 3,
    OT_Precision = 4,
    OT_Satellites = 5,
    OT_DilutionOfPrecision = 6,
    OT_Epoch = 7,
    OT_GPSTime = 8,
    OT_CorrectionAge = 9,
    OT_RTKStatus = 10,
    OT_ReferenceSystem = 11,
    OT_ExtendedDilutionOfPrecision = 12,
    OT_GNSSTilt = 13,
    OT_GroundCoordinate = 14,
    OT_GroundPrecision = 15,
    OT_TiltPrecision = 16,
    OT_MagneticDisturbance = 17,
    OT_Velocity = 18,
    OT_VCV = 19,
    OT_RatioAtInitialization = 20,
    OT_PositionSigma = 21,
    OT_RTXPositionType = 22,
    OT_RTXVelocity = 23,
    OT_GeoidUndulation = 24
  }
}
