/*
 * Holds a device's type byte, 32-bit serial number, name and firmware version as one serializable
 * value that compares field by field. ToBinaryStream writes the four fields in a fixed order, and
 * ParseBinaryStream reads them back in that same order. ParseBinaryStream also records in Parsed
 * whether the read finished. Equals, the == and != operators and the constant hash all rest on one
 * field-by-field comparison.
 */
using System;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
  using System;
  using Types.Devices;
  using Types;
  using System.IO;
  using Types.Diagnostics;

  [Data]
  class DeviceFirmwareVersion : DeviceValueType
  {
    private TU8 deviceType;
    private TU32 serialNumber;
    private TStringA name;
    private VersionNumber firmwareVersion;
    #region ctor
    public const ushort TypeId = 65283;
    /// <summary>
    /// Builds every field as a fresh empty value, so a default instance can be compared or written
    /// before a parse fills it in.
    /// </summary>
    public DeviceFirmwareVersion()
    {
      deviceType = new TU8();
      serialNumber = new TU32();
      name = new TStringA();
      firmwareVersion = new VersionNumber();
    }

    /// <summary>
    /// Assigns the arguments as passed, with no null check, although Equals and ToBinaryStream
    /// dereference every field.
    /// </summary>
    public DeviceFirmwareVersion( TU8 deviceType, TU32 serialNumber, TStringA name, VersionNumber firmwareVersion )
    {
      this.firmwareVersion = firmwareVersion;
      this.deviceType = deviceType;
      this.serialNumber = serialNumber;
      this.name = name;
    }
    #endregion

    public TU8 DeviceType
    {
      get { return deviceType; }
      set { deviceType = value; }
    }
    public TU32 SerialNumber
    {
      get { return serialNumber; }
      set { serialNumber = value; }
    }
    public TStringA Name
    {
      get { return name; }
      set { name = value; }
    }
    public VersionNumber FirmwareVersion
    {
      get { return firmwareVersion; }
      set { firmwareVersion = value; }
    }
    /// <summary>
    /// Exposes the TypeId constant through the DeviceValueType override.
    /// </summary>
    public override ushort Type_Id
    {
      get { return TypeId; }
    }
    /// <summary>
    /// A constant hash stays consistent with Equals: instances that compare equal always share it,
    /// even after their settable fields change.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }
    #region Equals
    public override bool Equals( object obj )
    {
      if( obj == null )
      {
        return false;
      } else
        if( obj.GetType() == typeof( DeviceFirmwareVersion ) ) {
          var obj_ = (DeviceFirmwareVersion)obj;
          // Fields are checked in declaration order, and the first mismatch returns false without
          // looking at the rest.
          if( !( deviceType.Equals( obj_.deviceType ) == true ) )
          {
            return false;
          } else
          if( serialNumber.Equals( obj_.serialNumber ) ) {
          } else {
            return false;
          }
          if( name.Equals( obj_.name ) ) {
          } else {
            return false;
          }
          if( firmwareVersion.Equals( obj_.firmwareVersion ) ) {
          } else {
            return false;
          }
          return true;
        } else {
          return base.Equals( obj );
        }
    }
    public static bool operator ==( DeviceFirmwareVersion a, DeviceFirmwareVersion b )
    {
      // Casting to object keeps these checks from calling this operator again; two nulls are
      // equal, and a null left side with a non-null right side gives false.
      if( (object)a == null && (object)b == null )
      {
        return true;
      }
      if( (object)a != null ) {
        // With a non-null left side, Equals returns false for a null right side.
        return a.Equals( b );
      } else {
        return false;
      }
    }
    public static bool operator !=( DeviceFirmwareVersion a, DeviceFirmwareVersion b )
    {
      return !(a == b );
    }
    #endregion
    #region Binary Streaming
    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        // This write order must match the read order in ParseBinaryStream, or each value would be
        // read back into the wrong field.
        deviceType.ToBinaryStream( writer );
        serialNumber.ToBinaryStream( writer );
        name.ToBinaryStream( writer );
        firmwareVersion.ToBinaryStream( writer );

      }
      catch( Exception e ) { throw; }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
            Globals.UnPack(reader, out deviceType);
            Globals.UnPack(reader, out serialNumber);
            Globals.UnPack(reader, out name);
            Globals.UnPack(reader, out firmwareVersion);
            // Reached only after all four unpacks succeed; otherwise the catch marks Failed and
            // rethrows, leaving any fields already unpacked overwritten.
            Parsed = ParsedStatus.Complete;
        }
        catch (System.Exception)
        {
            Parsed = ParsedStatus.Failed;
            throw;
        }
    }
    #endregion
  }
}
