/*
 * Defines the supervisor messages for reading and setting the lowest allowed firmware version,
 * plus five supervisor variables with ids 0xFF01 to 0xFF05. Each type writes its fields to a
 * BinaryWriter in ToBinaryStream and reads them back in the same order in ParseBinaryStream.
 * ParseBinaryStream sets Parsed to Complete once every field is read; if a read throws, it sets
 * Parsed to Failed and rethrows. The set request and its response share Id 48, which pairs them.
 * The variable types compare field by field in Equals, and each returns 0 from GetHashCode.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
  #region GetLowestAllowedFwVersion Response

  /// <summary>
  /// Response for function 47; its whole payload is a single PackageVersion.
  /// </summary>
  [Response]
  class GetLowestAllowedFwVersion_Response : DeviceResponse<GetLowestAllowedFwVersion_Response>
  {
    public const byte Id = 47;

    private PackageVersion _lowestAllowedFwVersion;

    /// <summary>
    /// Starting with a new PackageVersion gives ToBinaryStream a non-null value to write even
    /// before any parse or assignment.
    /// </summary>
    public GetLowestAllowedFwVersion_Response()
    {
      _lowestAllowedFwVersion = new PackageVersion();
    }

    public GetLowestAllowedFwVersion_Response( PackageVersion lowestAllowedFwVersion )
    {
      _lowestAllowedFwVersion = lowestAllowedFwVersion;
    }

    public PackageVersion LowestAllowedFwVersion
    {
      get { return _lowestAllowedFwVersion; }

      set
      {
        _lowestAllowedFwVersion = value;
      }
    }

    [DefaultValue( false )]
    public override bool IsInternal => false;

    public override byte Func_Id => Id;

    public override string Func_Name => "GetLowestAllowedFwVersion";

    /// <summary>
    /// Every type in this file reports 0xff as its interface id.
    /// </summary>
    public override byte Func_InterfaceId => 0xff;

    /// <summary>
    /// The request and both responses all report a default timeout of zero.
    /// </summary>
    public override TU16 DefaultTimeOut => 0x0000;

    public override void ToBinaryStream( BinaryWriter writer )
    {
      // The catch rethrows with a bare throw, so callers see the original exception and its stack
      // trace unchanged.
      try
      {
        _lowestAllowedFwVersion.ToBinaryStream( writer );
      }
      catch ( Exception )
      {
        throw;
      }
    }

    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        // UnPack fills the field through the out parameter. The count argument is not used here,
        // so how much is consumed depends on how PackageVersion is read.
        Globals.UnPack<PackageVersion>( reader, out _lowestAllowedFwVersion );
        // Complete is set only after the read returns. A caller that catches the rethrown
        // exception can see Failed in Parsed.
        Parsed = ParsedStatus.Complete;
      }
      catch ( Exception )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }

  #endregion

  #region SetLowestAllowedFwVersion Request
  /// <summary>
  /// Request for function 48, laid out like the function 47 response: one PackageVersion written
  /// and read the same way. Writing it with ToBinaryStream and reading it back with
  /// ParseBinaryStream restores the same field.
  /// </summary>
  [Request]
  class SetLowestAllowedFwVersion_Request : DeviceRequest<SetLowestAllowedFwVersion_Request>
  {
    public const byte Id = 48;

    private PackageVersion _lowestAllowedFwVersion;

    public SetLowestAllowedFwVersion_Request()
    {
      _lowestAllowedFwVersion = new PackageVersion();
    }

    public SetLowestAllowedFwVersion_Request( PackageVersion lowestAllowedFwVersion )
    {
      _lowestAllowedFwVersion = lowestAllowedFwVersion;
    }

    public PackageVersion LowestAllowedFwVersion
    {
      get { return _lowestAllowedFwVersion; }

      set
      {
        _lowestAllowedFwVersion = value;
      }
    }

    [DefaultValue( false )]
    public override bool IsInternal => false;

    public override byte Func_Id => Id;

    public override string Func_Name => "SetLowestAllowedFwVersion";

    public override byte Func_InterfaceId => 0xff;

    public override TU16 DefaultTimeOut => 0x0000;

    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        _lowestAllowedFwVersion.ToBinaryStream( writer );
      }
      catch ( Exception )
      {
        throw;
      }
    }

    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        // Same rule as the response: Parsed becomes Complete only when UnPack returns, otherwise
        // Failed before the rethrow.
        Globals.UnPack<PackageVersion>( reader, out _lowestAllowedFwVersion );
        Parsed = ParsedStatus.Complete;
      }
      catch ( Exception )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
  #endregion

  #region SetLowestAllowedFwVersion Response

  /// <summary>
  /// Reply to the set request. It carries Id 48 to match the request and has no payload.
  /// </summary>
  [Response]
  class SetLowestAllowedFwVersion_Response : DeviceResponse<SetLowestAllowedFwVersion_Response>
  {
    public const byte Id = 48;

    [DefaultValue( false )]
    public override bool IsInternal => false;

    public override byte Func_Id => Id;

    public override string Func_Name => "SetLowestAllowedFwVersion";

    public override byte Func_InterfaceId => 0xff;

    public override TU16 DefaultTimeOut => 0x0000;

    /// <summary>
    /// Writes no bytes, so the serialized reply body is empty.
    /// </summary>
    public override void ToBinaryStream( BinaryWriter writer )
    { }

    /// <summary>
    /// Reads nothing from reader, whatever count says, and marks the object parsed.
    /// </summary>
    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        Parsed = ParsedStatus.Complete;
      }
      catch ( Exception )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }

  #endregion

  #region MountedDevices
  /// <summary>
  /// Variable 0xFF01 in category 0x0002, holding an array of MountedDeviceV1 entries. It is marked
  /// Obsolete, so using it draws a compiler warning.
  /// </summary>
  [Variable]
  [Obsolete]
  class MountedDevicesV1 : VariableType
  {
    /// <summary>
    /// The VariableId constant and the Variable_Id override hold the same number separately; change
    /// both together.
    /// </summary>
    public const ushort VariableId = 0xFF01;
    private TArray<MountedDeviceV1> _devices;

    public MountedDevicesV1()
    {
      _devices = new TArray<MountedDeviceV1>();
    }

    public MountedDevicesV1( TArray<MountedDeviceV1> devices )
    {
      _devices = devices;
    }

    /// <summary>
    /// Converts between a plain array and TArray through explicit casts in both directions.
    /// </summary>
    public MountedDeviceV1[] Devices
    {
      get { return (MountedDeviceV1[])_devices; }

      set
      {
        _devices = (TArray<MountedDeviceV1>)value;
      }
    }

    public override ushort Variable_Id => 0xFF01;

    public override ushort Category => 0x0002;

    public override byte Func_InterfaceId => 0xff;

    /// <summary>
    /// Returning one constant for every instance keeps GetHashCode consistent with Equals whatever
    /// the field values are.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    /// <summary>
    /// Null returns false. Only an object whose runtime type is exactly MountedDevicesV1 is
    /// compared by its devices; a derived type does not match GetType and falls through to
    /// base.Equals.
    /// </summary>
    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      if ( obj.GetType() == typeof( MountedDevicesV1 ) )
      {
        MountedDevicesV1 other = (MountedDevicesV1)obj;

        if ( _devices.Equals( other._devices ) )
          return true;
        else
          return false;
      }
      return base.Equals( obj );
    }

    /// <summary>
    /// The casts to object keep the null checks from calling this operator again. Two nulls are
    /// equal, a null left side is unequal, and otherwise Equals decides, which returns false when
    /// only b is null.
    /// </summary>
    public static bool operator ==( MountedDevicesV1 a, MountedDevicesV1 b )
    {
      if ( (object)a == null && (object)b == null )
        return true;

      if ( (object)a == null )
        return false;

      return a.Equals( (object)b );
    }

    /// <summary>
    /// Defined as the negation of == so the two operators cannot disagree.
    /// </summary>
    public static bool operator !=( MountedDevicesV1 a, MountedDevicesV1 b )
    {
      return !( a == b );
    }

    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        _devices.ToBinaryStream( writer );
      }
      catch ( Exception )
      {
        throw;
      }
    }

    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        // The array is read back in the same form ToBinaryStream writes it, through TArray.
        Globals.UnPack<TArray<MountedDeviceV1>>( reader, out _devices );
        Parsed = ParsedStatus.Complete;
      }
      catch ( Exception )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }

  #endregion

  #region RegisteringDevicesWaitTime
  /// <summary>
  /// Variable 0xFF02 in category 0x0002, holding a single TU8 wait time.
  /// </summary>
  [Variable]
  class RegisteringDevicesWaitTime : VariableType
  {
    public const ushort VariableId = 0xFF02;
    private TU8 _waitTime;

    public RegisteringDevicesWaitTime()
    {
      // A new instance starts at 20 unless a value is passed in or parsed.
      _waitTime = new TU8( 20 );
    }

    public RegisteringDevicesWaitTime( TU8 waitTime )
    {
      _waitTime = waitTime;
    }

    public TU8 WaitTime
    {
      get { return _waitTime; }

      set
      {
        _waitTime = value;
      }
    }

    public override ushort Variable_Id => 0xFF02;

    public override ushort Category => 0x0002;

    public override byte Func_InterfaceId => 0xff;

    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      if ( obj.GetType() == typeof( RegisteringDevicesWaitTime ) )
      {
        RegisteringDevicesWaitTime other = (RegisteringDevicesWaitTime)obj;

        // Equality rests only on the wait time, compared through the object overload of Equals.
        if ( _waitTime.Equals( (object)other._waitTime ) )
          return true;
        else
          return false;
      }
      return base.Equals( obj );
    }

    /// <summary>
    /// Same null handling as the other variable types: both null are equal, a null left side is
    /// unequal, otherwise Equals.
    /// </summary>
    public static bool operator ==( RegisteringDevicesWaitTime a, RegisteringDevicesWaitTime b )
    {
      if ( (object)a == null && (object)b == null )
        return true;

      if ( (object)a == null )
        return false;

      return a.Equals( (object)b );
    }

    public static bool operator !=( RegisteringDevicesWaitTime a, RegisteringDevicesWaitTime b )
    {
      return !( a == b );
    }

    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        _waitTime.ToBinaryStream( writer );
      }
      catch ( Exception )
      {
        throw;
      }
    }

    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        // One TU8 is read, matching the single value ToBinaryStream writes.
        Globals.UnPack<TU8>( reader, out _waitTime );
        Parsed = ParsedStatus.Complete;
      }
      catch ( Exception )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }

  #endregion

  #region LastClientDisconnectedTimeout
  /// <summary>
  /// Obsolete variable 0xFF03 in category 0x0002, holding a TU16 timeout.
  /// </summary>
  [Variable]
  [Obsolete]
  class LastClientDisconnectedTimeout : VariableType
  {
    public const ushort VariableId = 0xFF03;
    private TU16 _timeoutValue;

    public LastClientDisconnectedTimeout()
    {
      // Defaults to 300 when no value is given.
      _timeoutValue = new TU16( 300 );
    }

    public LastClientDisconnectedTimeout( TU16 timeoutValue )
    {
      _timeoutValue = timeoutValue;
    }

    public TU16 TimeoutValue
    {
      get { return _timeoutValue; }

      set
      {
        _timeoutValue = value;
      }
    }

    public override ushort Variable_Id => 0xFF03;

    public override ushort Category => 0x0002;

    public override byte Func_InterfaceId => 0xff;

    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      if ( obj.GetType() == typeof( LastClientDisconnectedTimeout ) )
      {
        LastClientDisconnectedTimeout other = (LastClientDisconnectedTimeout)obj;

        // Two instances are equal exactly when their timeout values are equal.
        if ( _timeoutValue.Equals( (object)other._timeoutValue ) )
          return true;
        else
          return false;
      }
      return base.Equals( obj );
    }

    public static bool operator ==( LastClientDisconnectedTimeout a, LastClientDisconnectedTimeout b )
    {
      if ( (object)a == null && (object)b == null )
        return true;

      if ( (object)a == null )
        return false;

      return a.Equals( (object)b );
    }

    public static bool operator !=( LastClientDisconnectedTimeout a, LastClientDisconnectedTimeout b )
    {
      return !( a == b );
    }

    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        _timeoutValue.ToBinaryStream( writer );
      }
      catch ( Exception )
      {
        throw;
      }
    }

    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        // Reads one TU16, matching the one value ToBinaryStream writes.
        Globals.UnPack<TU16>( reader, out _timeoutValue );
        Parsed = ParsedStatus.Complete;
      }
      catch ( Exception )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }

  #endregion

  #region InstrumentOverrideName
  /// <summary>
  /// Variable 0xFF04 holding a wide string name. It is the only variable here in category 0x0010;
  /// the rest use 0x0002.
  /// </summary>
  [Variable]
  class InstrumentOverrideName : VariableType
  {
    public const ushort VariableId = 0xFF04;
    private TStringW _customName;

    public InstrumentOverrideName()
    {
      // A new instance starts with a new TStringW rather than null, so the name can be serialized
      // right away.
      _customName = new TStringW();
    }

    public InstrumentOverrideName( TStringW customName )
    {
      _customName = customName;
    }

    public TStringW CustomName
    {
      get { return _customName; }

      set
      {
        _customName = value;
      }
    }

    public override ushort Variable_Id => 0xFF04;

    public override ushort Category => 0x0010;

    public override byte Func_InterfaceId => 0xff;

    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      if ( obj.GetType() == typeof( InstrumentOverrideName ) )
      {
        InstrumentOverrideName other = (InstrumentOverrideName)obj;

        // Equality depends only on the name, compared through TStringW's Equals.
        if ( _customName.Equals( (object)other._customName ) )
          return true;
        else
          return false;
      }
      return base.Equals( obj );
    }

    public static bool operator ==( InstrumentOverrideName a, InstrumentOverrideName b )
    {
      if ( (object)a == null && (object)b == null )
        return true;

      if ( (object)a == null )
        return false;

      return a.Equals( (object)b );
    }

    public static bool operator !=( InstrumentOverrideName a, InstrumentOverrideName b )
    {
      return !( a == b );
    }

    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        _customName.ToBinaryStream( writer );
      }
      catch ( Exception )
      {
        throw;
      }
    }

    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        // The string is read back in the form TStringW writes it.
        Globals.UnPack<TStringW>( reader, out _customName );
        Parsed = ParsedStatus.Complete;
      }
      catch ( Exception )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }

  #endregion

  #region InstrumentDisplayData
  /// <summary>
  /// Variable 0xFF05 in category 0x0002, combining a TU32 serial number, a TStringW model name and
  /// a TU16 model number.
  /// </summary>
  [Variable]
  class InstrumentDisplayData : VariableType
  {
    public const ushort VariableId = 0xFF05;
    private TU32 _instrumentSerialNumber;
    private TStringW _modelTypeName;
    private TU16 _modelTypeNumber;

    public InstrumentDisplayData()
    {
      // All three fields start as new instances so a fresh object can be serialized before any
      // values are set.
      _instrumentSerialNumber = new TU32();
      _modelTypeName = new TStringW();
      _modelTypeNumber = new TU16();
    }

    public InstrumentDisplayData( TU32 instrumentSerialNumber, TStringW modelTypeName, TU16 modelTypeNumber )
    {
      _instrumentSerialNumber = instrumentSerialNumber;
      _modelTypeName = modelTypeName;
      _modelTypeNumber = modelTypeNumber;
    }

    public TU32 InstrumentSerialNumber
    {
      get { return _instrumentSerialNumber; }

      set
      {
        _instrumentSerialNumber = value;
      }
    }

    public TStringW ModelTypeName
    {
      get { return _modelTypeName; }

      set
      {
        _modelTypeName = value;
      }
    }

    public TU16 ModelTypeNumber
    {
      get { return _modelTypeNumber; }

      set
      {
        _modelTypeNumber = value;
      }
    }

    public override ushort Variable_Id => 0xFF05;

    public override ushort Category => 0x0002;

    public override byte Func_InterfaceId => 0xff;

    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      if ( obj.GetType() == typeof( InstrumentDisplayData ) )
      {
        InstrumentDisplayData other = (InstrumentDisplayData)obj;

        // Fields are checked in order and the first mismatch returns false; true only when serial
        // number, model name and model number all match.
        if ( _instrumentSerialNumber.Equals( (object)other._instrumentSerialNumber ) )
        {
          if ( _modelTypeName.Equals( (object)other._modelTypeName ) )
          {
            if ( _modelTypeNumber.Equals( (object)other._modelTypeNumber ) )
              return true;
            else
              return false;
          }
          else
            return false;
        }
        else
          return false;
      }
      return base.Equals( obj );
    }

    /// <summary>
    /// Same null rules as the other operators; a non-null left side defers to the field-by-field
    /// Equals.
    /// </summary>
    public static bool operator ==( InstrumentDisplayData a, InstrumentDisplayData b )
    {
      if ( (object)a == null && (object)b == null )
        return true;

      if ( (object)a == null )
        return false;

      return a.Equals( (object)b );
    }

    public static bool operator !=( InstrumentDisplayData a, InstrumentDisplayData b )
    {
      return !( a == b );
    }

    /// <summary>
    /// Writes serial number, then model name, then model number. ParseBinaryStream reads in that
    /// same order, so a change to one order must be mirrored in the other.
    /// </summary>
    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        _instrumentSerialNumber.ToBinaryStream( writer );
        _modelTypeName.ToBinaryStream( writer );
        _modelTypeNumber.ToBinaryStream( writer );
      }
      catch ( Exception )
      {
        throw;
      }
    }

    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        // Fields are replaced one at a time. If the name or number read throws, the fields read
        // before it keep their new values while Parsed is set to Failed.
        Globals.UnPack<TU32>( reader, out _instrumentSerialNumber );
        Globals.UnPack<TStringW>( reader, out _modelTypeName );
        Globals.UnPack<TU16>( reader, out _modelTypeNumber );
        Parsed = ParsedStatus.Complete;
      }
      catch ( Exception )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
  #endregion
}
