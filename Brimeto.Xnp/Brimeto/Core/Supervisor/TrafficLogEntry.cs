/*
 * Names a device by its type byte, 16-bit address and 32-bit serial, and pairs it with a
 * TraceStream enum value, as one binary-serializable value. ToBinaryStream writes the three
 * numeric fields and then the enum through CalrivoSerializeRoot. ParseBinaryStream reads them back
 * in that order and sets Parsed to Complete or Failed. Equals compares all four fields, and the ==
 * and != operators build on it.
 */
using System;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Diagnostics;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
  [Data]
  class TrafficLogEntry : DeviceValueType
  {
    private TU8 deviceType;
    private TU16 deviceAddress;
    private TU32 deviceSerial;
    private TraceStream trafficLogStream;

    public const ushort TypeId = 16022;
    /// <summary>
    /// A fresh entry starts with TraceStream.None and empty numeric values.
    /// </summary>
    public TrafficLogEntry()
      {
      deviceType = new TU8();
      trafficLogStream = TraceStream.None;
      deviceSerial = new TU32();
      deviceAddress = new TU16();
    }

    /// <summary>
    /// The parameters follow the serialized field order, and the values are stored as passed,
    /// without null checks.
    /// </summary>
    public TrafficLogEntry( TU8 deviceType, TU16 deviceAddress, TU32 deviceSerial, TraceStream trafficLogStream )
    {
      this.deviceType = deviceType;
      this.deviceAddress = deviceAddress;
      this.deviceSerial = deviceSerial;
      this.trafficLogStream = trafficLogStream;
    }

    public TU8 DeviceType
    {
      get { return deviceType; } set { deviceType = value; }
    }
    public TU16 DeviceAddress
    {
      get { return deviceAddress; } set { deviceAddress = value; }
    }
    public TU32 DeviceSerial
    {
      get { return deviceSerial; } set { deviceSerial = value; }
    }
    public TraceStream TrafficLogStream
    {
      get { return trafficLogStream; } set { trafficLogStream = value; }
    }

    public override ushort Type_Id
    {
      get { return TypeId; }
    }

    /// <summary>
    /// The constant hash is shared by every instance, so it never disagrees with Equals.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals( object obj )
    {
      if( obj == null )
        {
        return false;
      } else if( obj.GetType() == typeof( TrafficLogEntry ) ) {
        var obj_ = (TrafficLogEntry)obj;
        // Compares type, address, serial and then stream, and stops with false at the first
        // difference.
        if( !( deviceType.Equals(obj_.deviceType ) == true ) )
        {
          return false;
        } else if( deviceAddress.Equals( obj_.deviceAddress ) ) {
        } else {
          return false;
        }
        if( deviceSerial.Equals( obj_.deviceSerial ) ) {
        } else {
          return false;
        }
        if( trafficLogStream.Equals( obj_.trafficLogStream ) ) {
        } else {
          return false;
        }
        return true;
      } else {
        return base.Equals( obj );
      }}

    public static bool operator ==( TrafficLogEntry a, TrafficLogEntry b )
    {
      // The object casts avoid calling this operator again; two nulls are equal, and a null left
      // side with a non-null right side is unequal.
      if( (object)a == null && (object)b == null )
      {
        return true;
      }
      if( (object)a != null ) {
        return a.Equals( b );
      } else {
        return false;
      }}

    public static bool operator !=( TrafficLogEntry a, TrafficLogEntry b )
    {
      return !( a == b );
    }

    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        deviceType.ToBinaryStream( writer );
        deviceAddress.ToBinaryStream( writer );
        deviceSerial.ToBinaryStream( writer );
        // The enum is written last, and ParseBinaryStream reads it last with ReadEnum, keeping the
        // two methods in step.
        CalrivoSerializeRoot.WriteEnum( trafficLogStream, writer );
      }
      catch( Exception e ) { throw; }
    }

    /// <summary>
    /// Read a XNP formated binary stream.  Setting the ParsedStatus to the apropriate indicator.
    /// </summary>
    /// <param name="reader">
    /// The BinaryReader setup to read a XNP formated binary stream
    /// </param>
    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        Globals.UnPack( reader, out deviceType );
        Globals.UnPack( reader, out deviceAddress );
        Globals.UnPack( reader, out deviceSerial );
        trafficLogStream = (TraceStream)CalrivoSerializeRoot.ReadEnum<TraceStream>( reader );
        // Complete is set only after the enum read succeeds; the catch marks Failed and rethrows,
        // so the caller still sees the error.
        Parsed = ParsedStatus.Complete;
      }
      catch( Exception e )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
