/*
 * Defines the request and response messages for a group of device commands that all report
 * interface id 14, with one [Request] class and one [Response] class per command. Each pair shares
 * a CommandId, a Func_Name and a DefaultTimeOut, and their overrides only supply these identity
 * values and the payload codec. ToBinaryStream writes the payload fields in a fixed order and
 * ParseBinaryStream reads them back in that same order, so both methods of a class must change
 * together. Parsing sets Parsed to eOK on success, or to eFailed and rethrows when a read fails.
 * Messages without a payload write nothing and parse by only marking themselves eOK.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;


namespace App.Variables {
/// <summary>
/// Request for command 10 whose whole payload is one DeviceStateValue; its answer,
/// SetActiveTargetResponse, carries no payload, the reverse of the GetDrTarget pair below.
/// </summary>
[Request]
internal class SetActiveTargetRequest :
      DeviceRequest<SetActiveTargetRequest>
{
  //member-variables

  private DeviceStateValue target;

  /// <summary>
  /// Shared with SetActiveTargetResponse and returned by Func_Id; no other pair in this file uses
  /// 10.
  /// </summary>
  public const byte CommandId = 10;

  public DeviceStateValue Target {
      get { return target;}
      set { target = value; }
  }

  //constructors

  public SetActiveTargetRequest ()
    : base ()
  {
    // Gives a freshly constructed request a value to serialize, so ToBinaryStream can run before
    // Target is ever assigned.
    target = new DeviceStateValue();
  }

  public SetActiveTargetRequest (DeviceStateValue initialTarget)
    : base ()
  {
    target = initialTarget;
  }


  /// <summary>
  /// The DefaultValue attribute is metadata for component-model tools and does not affect the
  /// getter, which always returns false for this message.
  /// </summary>
  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "SetActiveTargetDr"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  /// <summary>
  /// A timeout of 5 is also used by the scan-start and scan-estimate pairs; the response below
  /// repeats it, so change the pair together.
  /// </summary>
  public override TU16 DefaultTimeOut {
    get { return (ushort)5; }
  }

  /// <summary>
  /// Writes only the target, using the value's own serializer; any exception from it propagates
  /// unchanged, and Parsed is not touched on the write path.
  /// </summary>
  public override void ToBinaryStream (BinaryWriter writer)
  {
    try
    {
        target.ToBinaryStream (writer);
    }
    catch (Exception) { throw; }
  }

  /// <summary>
  /// Reads the target back with Globals.UnPack, mirroring ToBinaryStream; the status is set only
  /// after the read returns, so a read that throws never reports eOK.
  /// </summary>
  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
      {
          // The out argument writes straight into the field, so the target is replaced by the
          // decoded value rather than updated in place.
          Globals.UnPack (reader, out target);
          Parsed = ParsedStatus.eOK;
      }
    catch (Exception)
      {
        // Recording eFailed before rethrowing lets a caller that catches the exception still see
        // on the message that decoding did not finish.
        Parsed = ParsedStatus.eFailed;
        throw;
      }
  }

}


/// <summary>
/// Acknowledgement for command 10: it has no fields, so serialization is a no-op and parsing
/// accepts any input without reading from the stream.
/// </summary>
[Response]
internal class SetActiveTargetResponse : DeviceResponse<SetActiveTargetResponse>
{
  public const byte CommandId = 10;

  public SetActiveTargetResponse ()
    : base ()
  {}

  [DefaultValue(false)]
  public override bool IsInternal {
    get { return false; }
  }

  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "SetActiveTargetDr"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)5; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  /// <summary>
  /// Reads nothing from reader, so the stream position is left exactly where the caller put it; the
  /// status goes straight to eOK.
  /// </summary>
  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Request for command 11 with an empty payload; the target value comes back in
/// GetDrTargetResponse.
/// </summary>
[Request]
internal class GetDrTargetRequest : DeviceRequest<GetDrTargetRequest>
{
  public const byte CommandId = 11;

  public GetDrTargetRequest ()
    : base ()
  {}


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "GetDrTarget"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  /// <summary>
  /// Uses 0 as its default timeout, like most pairs here; only the set-target, scan-start, estimate
  /// and suspend pairs give a nonzero value.
  /// </summary>
  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Reply to command 11 whose payload is the single DeviceStateValue read by ParseBinaryStream;
/// ToBinaryStream writes the same field in the same form, so the two methods round-trip.
/// </summary>
[Response]
internal class GetDrTargetResponse : DeviceResponse<GetDrTargetResponse>
{
  //member-variables

  private DeviceStateValue target;

  public const byte CommandId = 11;

  public DeviceStateValue Target {
    get { return target;}
    set { target = value; }
  }

  //constructors

  public GetDrTargetResponse ()
    : base ()
  {
    // A non-null default so Target has a value even before a reply has been parsed.
    target = new DeviceStateValue();
  }

  public GetDrTargetResponse (DeviceStateValue initialTarget)
    : base ()
  {
    target = initialTarget;
  }


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "GetDrTarget"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
    try
    {
        target.ToBinaryStream (writer);
    }
    catch (Exception) { throw;}
  }

  /// <summary>
  /// Decodes the target the same way SetActiveTargetRequest does, so commands 10 and 11 share one
  /// DeviceStateValue wire form.
  /// </summary>
  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Globals.UnPack (reader, out target);
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Request for command 20 whose payload is one InstrumentStatusMode value encoded by
/// TrblSerializeRoot; the matching response is empty.
/// </summary>
[Request]
internal class StartInstrumentStatusRequest2 : DeviceRequest<StartInstrumentStatusRequest2>
{
  //member-variables

  private InstrumentStatusMode status;

  public const byte CommandId = 20;

  public InstrumentStatusMode Status {
      get { return status;}
      set { status = value; }
  }

  //constructors

  public StartInstrumentStatusRequest2 ()
    : base ()
  {
    // default(InstrumentStatusMode) is the enum's zero value, whether or not the enum names a
    // member for zero, and is what gets sent if Status is never set.
    status = default(InstrumentStatusMode);
  }

  public StartInstrumentStatusRequest2 (InstrumentStatusMode initialStatus)
    : base ()
  {
    status = initialStatus;
  }


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "StartInstrumentStatus"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
    try
    {
        // The enum goes through TrblSerializeRoot.WriteEnum rather than a value type's own
        // ToBinaryStream, so its width on the wire is whatever that helper chooses; ReadEnum below
        // must agree with it.
        TrblSerializeRoot.WriteEnum<InstrumentStatusMode>(status, writer);
    }
    catch (Exception) { throw;}
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        // The cast re-types ReadEnum's result as InstrumentStatusMode; a read failure leaves
        // status unchanged because the assignment happens only after ReadEnum returns.
        status = (InstrumentStatusMode)TrblSerializeRoot.ReadEnum<InstrumentStatusMode>(reader);
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Empty acknowledgement for command 20, with the same name, interface and timeout as its request.
/// </summary>
[Response]
internal class StartInstrumentStatusResponse2 : DeviceResponse<StartInstrumentStatusResponse2>
{
  public const byte CommandId = 20;

  public StartInstrumentStatusResponse2 ()
    : base ()
  {}

  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }

  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "StartInstrumentStatus"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Request for command 21 with no payload and an empty response, so both messages consist only of
/// their identity values.
/// </summary>
[Request]
internal class StopInstrumentStatusRequest2 : DeviceRequest<StopInstrumentStatusRequest2>
{
  public const byte CommandId = 21;

  public StopInstrumentStatusRequest2 ()
    : base ()
  {}


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "StopInstrumentStatus"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }

}


/// <summary>
/// Acknowledgement for command 21; parsing does not touch the stream and only records eOK.
/// </summary>
[Response]
internal class StopInstrumentStatusResponse2 : DeviceResponse<StopInstrumentStatusResponse2>
{
  public const byte CommandId = 21;

  public StopInstrumentStatusResponse2 ()
    : base ()
  {}

  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }

  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "StopInstrumentStatus"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}

/// <summary>
/// Marked Obsolete together with its response, so any code that still constructs it gets a compiler
/// warning; it sends two TS8 values for command 22.
/// </summary>
[Obsolete][Request]
internal class JoystickTurnRequest2 : DeviceRequest<JoystickTurnRequest2>
{
  //member-variables

  private TS8 horizontal;
  private TS8 vertical;

  public const byte CommandId = 22;

  public TS8 Horizontal {
      get { return horizontal;}
      set { horizontal = value; }
  }

  public TS8 Vertical {
      get { return vertical;}
      set { vertical = value; }
  }

  //constructors

  public JoystickTurnRequest2 ()
    : base ()
  {
    // Both axes start from new TS8 instances so a default request serializes two values without
    // the properties being set.
    horizontal = new TS8();
    vertical = new TS8();
  }

  public JoystickTurnRequest2 (TS8 initialHorizontal, TS8 initialVertical)
    : base ()
  {
    horizontal = initialHorizontal;
    vertical = initialVertical;
  }


  [DefaultValue(false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "JoystickTurn"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  /// <summary>
  /// Writes horizontal then vertical through DeviceValueType's ToBinaryStream; ParseBinaryStream
  /// reads them in that order, so swapping either pair of calls exchanges the axes on the wire
  /// without any error.
  /// </summary>
  public override void ToBinaryStream (BinaryWriter writer)
  {
    try
    {
        ((DeviceValueType)horizontal).ToBinaryStream (writer);
        ((DeviceValueType)vertical).ToBinaryStream (writer);
    }
    catch (Exception) { throw;}
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        // If the vertical read throws, horizontal has already been overwritten by the first
        // UnPack, so a failed parse can leave the request half updated with Parsed set to eFailed.
        Globals.UnPack (reader, out horizontal);
        Globals.UnPack (reader, out vertical);
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Obsolete empty acknowledgement for command 22, matching its request's identity values.
/// </summary>
[Obsolete][Response]
internal class JoystickTurnResponse2 : DeviceResponse<JoystickTurnResponse2>
{
  public const byte CommandId = 22;

  public JoystickTurnResponse2 ()
    : base ()
  {}

  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }

  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "JoystickTurn"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Request for command 5 carrying a ScanMode, a ScanTarget and two TwoPointValue corners; the
/// estimate request for command 14 uses exactly the same fields and wire layout.
/// </summary>
[Request]
internal class StartScanRectangularFrameAngularResolutionRequest : DeviceRequest<StartScanRectangularFrameAngularResolutionRequest>
{
  //member-variables

  private ScanMode mode;
  private ScanTarget resolution;
  private TwoPointValue startCorner;
  private TwoPointValue endCorner;

  public const byte CommandId = 5;

  public ScanMode Mode {
      get { return mode;}
      set { mode = value; }
  }

  public ScanTarget Resolution {
      get { return resolution;}
      set { resolution = value; }
  }

  public TwoPointValue StartCorner {
      get { return startCorner;}
      set { startCorner = value; }
  }

  public TwoPointValue EndCorner {
      get { return endCorner;}
      set { endCorner = value; }
  }

  //constructors

  public StartScanRectangularFrameAngularResolutionRequest ()
    : base ()
  {
    // Field order here differs from the wire order but has no effect; only ToBinaryStream and
    // ParseBinaryStream fix the layout.
    mode = default(ScanMode);
    startCorner = new TwoPointValue();
    resolution = default(ScanTarget);
    endCorner = new TwoPointValue();
  }

  public StartScanRectangularFrameAngularResolutionRequest (ScanMode initialMode, ScanTarget initialResolution, TwoPointValue initialStartCorner, TwoPointValue initialEndCorner)
    : base ()
  {
    mode = initialMode;
    resolution = initialResolution;
    startCorner = initialStartCorner;
    endCorner = initialEndCorner;
  }


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "StartScanRectangularFrameAngularResolution"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)5; }
  }

  /// <summary>
  /// Wire layout is mode, resolution, start corner, end corner: the two enums through
  /// TrblSerializeRoot, then each corner through its own serializer. ParseBinaryStream reads the
  /// same four items in the same order.
  /// </summary>
  public override void ToBinaryStream (BinaryWriter writer)
  {
    try
    {
        TrblSerializeRoot.WriteEnum<ScanMode>(mode, writer);
        TrblSerializeRoot.WriteEnum<ScanTarget>(resolution, writer);
        startCorner.ToBinaryStream (writer);
        endCorner.ToBinaryStream (writer);
    }
    catch (Exception) { throw;}
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        // Each field is assigned as soon as it is read, so if a later item fails to decode, the
        // earlier ones already hold new values while the rest keep their old ones.
        mode = (ScanMode)TrblSerializeRoot.ReadEnum<ScanMode>(reader);
        resolution = (ScanTarget)TrblSerializeRoot.ReadEnum<ScanTarget>(reader);
        Globals.UnPack (reader, out startCorner);
        Globals.UnPack (reader, out endCorner);
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Reply to command 5 whose only payload is a TStringA text value.
/// </summary>
[Response]
internal class StartScanRectangularFrameAngularResolutionResponse : DeviceResponse<StartScanRectangularFrameAngularResolutionResponse>
{
  //member-variables

  private TStringA text;

  public const byte CommandId = 5;

  public TStringA Text {
      get { return text;}
      set { text = value; }
  }

  //constructors

  public StartScanRectangularFrameAngularResolutionResponse ()
    : base ()
  {
    text = new TStringA();
  }

  public StartScanRectangularFrameAngularResolutionResponse (TStringA initialText)
    : base ()
  {
    text = initialText;
  }


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "StartScanRectangularFrameAngularResolution"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)5; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
    try
    {
        ((DeviceValueType)text).ToBinaryStream (writer);
    }
    catch (Exception) { throw;}
  }

  /// <summary>
  /// Decodes text with Globals.UnPack, replacing whatever the constructor or setter stored.
  /// </summary>
  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Globals.UnPack (reader, out text);
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Request for command 14 with the same four fields, wire order and timeout as the command 5 scan
/// request; only the id and name differ, so a layout change in one should be applied to both.
/// </summary>
[Request]
internal class EstimateScanTimeRectangularFrameAngularResolutionRequest : DeviceRequest<EstimateScanTimeRectangularFrameAngularResolutionRequest>
{
  //member-variables

  private ScanMode mode;
  private ScanTarget resolution;
  private TwoPointValue startCorner;
  private TwoPointValue endCorner;

  public const byte CommandId = 14;

  public ScanMode Mode {
      get { return mode;}
      set { mode = value; }
  }

  public ScanTarget Resolution {
      get { return resolution;}
      set { resolution = value; }
  }

  public TwoPointValue StartCorner {
      get { return startCorner;}
      set { startCorner = value; }
  }

  public TwoPointValue EndCorner {
      get { return endCorner;}
      set { endCorner = value; }
  }

  //constructors

  public EstimateScanTimeRectangularFrameAngularResolutionRequest ()
    : base ()
  {
    mode = default(ScanMode);
    startCorner = new TwoPointValue();
    resolution = default(ScanTarget);
    endCorner = new TwoPointValue();
  }

  public EstimateScanTimeRectangularFrameAngularResolutionRequest (ScanMode initialMode, ScanTarget initialResolution, TwoPointValue initialStartCorner, TwoPointValue initialEndCorner)
    : base ()
  {
    mode = initialMode;
    resolution = initialResolution;
    startCorner = initialStartCorner;
    endCorner = initialEndCorner;
  }


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "EstimateScanTimeRectangularFrameAngularResolution"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)5; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
    try
    {
        TrblSerializeRoot.WriteEnum<ScanMode>(mode, writer);
        TrblSerializeRoot.WriteEnum<ScanTarget>(resolution, writer);
        startCorner.ToBinaryStream (writer);
        endCorner.ToBinaryStream (writer);
    }
    catch (Exception) { throw;}
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        mode = (ScanMode)TrblSerializeRoot.ReadEnum<ScanMode>(reader);
        resolution = (ScanTarget)TrblSerializeRoot.ReadEnum<ScanTarget>(reader);
        Globals.UnPack (reader, out startCorner);
        Globals.UnPack (reader, out endCorner);
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Reply to command 14 carrying a single QuadValue, encoded and decoded with the same helpers as
/// the other single-value replies.
/// </summary>
[Response]
internal class EstimateScanTimeRectangularFrameAngularResolutionResponse : DeviceResponse<EstimateScanTimeRectangularFrameAngularResolutionResponse>
{
  //member-variables

  private QuadValue estimate;

  public const byte CommandId = 14;

  public QuadValue Estimate {
      get { return estimate;}
      set { estimate = value; }
  }

  //constructors

  public EstimateScanTimeRectangularFrameAngularResolutionResponse ()
    : base ()
  {
    estimate = new QuadValue();
  }

  public EstimateScanTimeRectangularFrameAngularResolutionResponse (QuadValue initialEstimate)
    : base ()
  {
    estimate = initialEstimate;
  }


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "EstimateScanTimeRectangularFrameAngularResolution"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)5; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
    try
    {
        estimate.ToBinaryStream (writer);
    }
    catch (Exception) { throw;}
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Globals.UnPack (reader, out estimate);
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Request for command 15 with an empty payload and an empty response; its timeout of 10 is the
/// largest in this file.
/// </summary>
[Request]
internal class SuspendScanRequest : DeviceRequest<SuspendScanRequest>
{
  public const byte CommandId = 15;

  public SuspendScanRequest ()
    : base ()
  {}


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "SuspendScan"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)10; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Empty acknowledgement for command 15, repeating the request's timeout of 10.
/// </summary>
[Response]
internal class SuspendScanResponse : DeviceResponse<SuspendScanResponse>
{
  public const byte CommandId = 15;

  public SuspendScanResponse ()
    : base ()
  {}

  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }

  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "SuspendScan"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)10; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Obsolete request for command 16 with no payload; as with the joystick pair, both classes carry
/// the attribute.
/// </summary>
[Obsolete][Request]
internal class ResumeScanRequest : DeviceRequest<ResumeScanRequest>
{
  public const byte CommandId = 16;

  public ResumeScanRequest ()
    : base ()
  {}


  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }


  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "ResumeScan"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}


/// <summary>
/// Obsolete empty acknowledgement for command 16; it parses by setting eOK without reading.
/// </summary>
[Obsolete][Response]
internal class ResumeScanResponse : DeviceResponse<ResumeScanResponse>
{
  public const byte CommandId = 16;

  public ResumeScanResponse ()
    : base ()
  {}

  [DefaultValue (false)]
  public override bool IsInternal {
    get { return false; }
  }

  public override byte Func_Id {
    get { return CommandId; }
  }

  public override string Func_Name {
    get { return "ResumeScan"; }
  }

  public override byte Func_InterfaceId {
    get { return 14; }
  }

  public override TU16 DefaultTimeOut {
    get { return (ushort)0; }
  }

  public override void ToBinaryStream (BinaryWriter writer)
  {
  }

  public override void ParseBinaryStream (BinaryReader reader, int count)
  {
    try
    {
        Parsed = ParsedStatus.eOK;
    }
    catch (Exception)
    {
        Parsed = ParsedStatus.eFailed;
        throw;
    }
  }
}
}
