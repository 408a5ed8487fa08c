/*
 * Keeps a registry of named error definitions as static fields of one ErrorDef type, such as
 * antenna, GNSS mode, projection or baud rate, so code in the assembly can refer to one shared
 * definition by its field name.
 */
namespace Internal
{
  internal static partial class Errors
  {
    /// <summary>
    /// None of these fields has an initializer, so each holds null until something assigns it;
    /// reading one earlier yields null, and a member access on it throws NullReferenceException.
    /// </summary>
    public static ErrorDef AirPlottedPoint;
    public static ErrorDef Antenna;
    public static ErrorDef AntennaHeight;
    public static ErrorDef AntennaMeasurementMethod;
    public static ErrorDef Baselines;
    public static ErrorDef BaseNetwork;
    public static ErrorDef Calculation;
    public static ErrorDef Caldrift;
    public static ErrorDef Control;
    public static ErrorDef ControlPointUid;
    public static ErrorDef DistanceUnit;
    public static ErrorDef PpId;
    public static ErrorDef Event;
    public static ErrorDef EventInterval;
    public static ErrorDef GeoidGrid;
    public static ErrorDef GnssDataPairs;
    public static ErrorDef HeightDifferences;
    public static ErrorDef HeightHandling;
    public static ErrorDef HeightMode;
    public static ErrorDef Intersections;
    public static ErrorDef IntervalDistance;
    public static ErrorDef IntervalTime;
    public static ErrorDef LineUid;
    public static ErrorDef LocalConnectionDefinition;
    public static ErrorDef LocalDatum;
    public static ErrorDef LogFileFormat;
    public static ErrorDef CodeSetCrx;
    public static ErrorDef Gnss;
    public static ErrorDef GnssGndm;
    public static ErrorDef GnssMode;
    public static ErrorDef GnssModeControl;
    public static ErrorDef GnssOutputMode;
    public static ErrorDef GnssPositionState;
    public static ErrorDef Hero;
    /// <summary>
    /// The fields are neither readonly nor const, so any code in the assembly can replace a
    /// definition at run time, and every later reader sees the new value because each static field
    /// is a single copy shared by all users.
    /// </summary>
    public static ErrorDef MessageArray;
    public static ErrorDef NullReceiver;
    public static ErrorDef NumberOfIntervals;
    public static ErrorDef OdometerMark;
    public static ErrorDef OffsetDistance;
    public static ErrorDef OrgPoint;
    public static ErrorDef OutputLatLong;
    public static ErrorDef OutputMode;
    public static ErrorDef PcsDef;
    public static ErrorDef PointDistance;
    public static ErrorDef PointRaBaseAsset;
    public static ErrorDef PointRaCode;
    public static ErrorDef PointRaControl;
    public static ErrorDef PointRaFormatString;
    public static ErrorDef PointRaGeod;
    public static ErrorDef PointRaGlobalStation;
    public static ErrorDef PointRaGrid;
    public static ErrorDef PointRaSa;
    public static ErrorDef PointStation;
    public static ErrorDef Position;
    public static ErrorDef PositionVelocity;
    public static ErrorDef PositionVelocityWaas;
    public static ErrorDef Projection;
    public static ErrorDef QuerySourceType;
    public static ErrorDef RadioCarrier;
    public static ErrorDef Rs232Baud;
    /// <summary>
    /// The fields are public, but the enclosing class is internal, so code outside this assembly
    /// cannot reach them.
    /// </summary>
    public static ErrorDef SimpleList;
  }

}
