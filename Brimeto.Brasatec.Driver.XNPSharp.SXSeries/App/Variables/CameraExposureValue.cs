/*
 * Holds three TD64 values (origin, target, up) under type code 6920 and writes them to or reads
 * them from a binary stream. It carries no camera id, so both equality and the stream layout cover
 * only the three values. The writer and the parser handle the fields in the same order.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  [Data]
  internal class CameraExposureValue : DeviceValueType
  {
    private TD64 origin;
    private TD64 target;
    private TD64 up;
    public const ushort ExposureTypeCode = 6920;

    public CameraExposureValue()
    {
      this.origin = new TD64(0d);
      this.target = new TD64(0d);
      this.up = new TD64(0d);
    }

    public CameraExposureValue(TD64 origin, TD64 target, TD64 up)
    {
      this.origin = origin;
      this.up = up;
      this.target = target;
    }

    public TD64 Origin
    {
      get
      {
        return this.origin;
      }
      set
      {
        this.origin = value;
      }
    }

    public TD64 Target
    {
      get
      {
        return this.target;
      }
      set
      {
        this.target = value;
      }
    }

    public TD64 Up
    {
      get
      {
        return this.up;
      }
      set
      {
        this.up = value;
      }
    }

    public override ushort Type_Id
    {
      get
      {
        // Returns the same number as ExposureTypeCode, so keep the two in step.
        return 6920;
      }
    }

    public override int GetHashCode()
    {
      // A constant hash keeps equal values hashing alike while the compared fields stay mutable.
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // An object of any other runtime type, subclasses included, goes to the base Equals.
      if (!(obj.GetType() == typeof (CameraExposureValue)))
        return base.Equals(obj);

      CameraExposureValue other = (CameraExposureValue) obj;
      // Equal only when origin, target and up all match.
      if (this.origin.Equals((object) other.origin) && this.target.Equals((object) other.target))
      {
        if (this.up.Equals((object) other.up))
          return true;
      }

      return false;
    }

    public static bool operator ==(CameraExposureValue left, CameraExposureValue right)
    {
      if ((object) left == null && (object) right == null)
        return true;
      if ((object) left == null)
        return false;
      return left.Equals((object) right);
    }

    public static bool operator !=(CameraExposureValue left, CameraExposureValue right)
    {
      return !(left == right);
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The write order of origin, then target, then up is the order ParseBinaryStream reads
        // back.
        this.origin.ToBinaryStream(writer);
        this.target.ToBinaryStream(writer);
        this.up.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // If any unpack throws, Parsed is set to kFormatError before the exception propagates, and
        // fields read earlier keep their new values.
        Globals.UnPack(reader, out this.origin);
        Globals.UnPack(reader, out this.target);
        Globals.UnPack(reader, out this.up);
        this.Parsed = ParsedStatus.kOK;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.kFormatError;
        throw;
      }
    }
  }
}
