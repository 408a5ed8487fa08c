/*
 * Holds a camera pose of three TD64 values (origin, target, up) with a CameraS camera id under
 * type code 6916, and supports binary writing and parsing. Equality needs all four fields to
 * match, and the operators check for null before calling Equals. ToBinaryStream writes origin,
 * target, up and the enum id, and ParseBinaryStream reads them in that same order and reports the
 * outcome through Parsed.
 */
using System;
using System.IO;
using CameraS = Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  [Obsolete]
  [Data]
  internal class CameraPositionValue : DeviceValueType
  {
    private TD64 origin;
    private TD64 target;
    private TD64 up;
    private CameraS.CameraId cameraId;
    public const ushort PositionTypeCode = 6916;

    public CameraPositionValue()
    {
      this.origin = new TD64(0d);
      this.target = new TD64(0d);
      this.up = new TD64(0d);
      // A new default value names IllegalCameraId until CameraId is assigned or parsed.
      this.cameraId = CameraS.CameraId.IllegalCameraId;
    }

    public CameraPositionValue(TD64 origin, TD64 target, TD64 up, CameraS.CameraId cameraId)
    {
      this.origin = origin;
      this.target = target;
      this.up = up;
      this.cameraId = cameraId;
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

    public CameraS.CameraId CameraId
    {
      get
      {
        return this.cameraId;
      }
      set
      {
        this.cameraId = value;
      }
    }

    public override ushort Type_Id
    {
      get
      {
        // Kept equal to PositionTypeCode (6916); change both together.
        return 6916;
      }
    }

    public override int GetHashCode()
    {
      // Every instance hashes to 0, which stays consistent with the field-based Equals even after
      // the mutable fields change.
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // Any other runtime type, subclasses included, gets the base comparison.
      if (!(obj.GetType() == typeof (CameraPositionValue)))
        return base.Equals(obj);

      CameraPositionValue other = (CameraPositionValue) obj;
      if (this.origin.Equals((object) other.origin) && this.target.Equals((object) other.target) && (this.up.Equals((object) other.up) && this.cameraId.Equals((object) other.cameraId)))
        return true;

      return false;
    }

    public static bool operator ==(CameraPositionValue left, CameraPositionValue right)
    {
      // Two nulls are equal, and a null left side is not equal to anything else. A null right side
      // goes to Equals, which returns false.
      if ((object) left == null && (object) right == null)
        return true;
      if ((object) left == null)
        return false;
      return left.Equals((object) right);
    }

    public static bool operator !=(CameraPositionValue left, CameraPositionValue right)
    {
      return !(left == right);
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The field order here is the wire order: three TD64 values, then the camera id through
        // WriteEnum.
        this.origin.ToBinaryStream(writer);
        this.target.ToBinaryStream(writer);
        this.up.ToBinaryStream(writer);
        TrblSerializeRoot.WriteEnum<CameraS.CameraId>((object) this.cameraId, writer);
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
        // Reads in the same order ToBinaryStream writes. On any exception Parsed becomes
        // kFormatError and the exception is rethrown, leaving fields read earlier with their new
        // values.
        Globals.UnPack(reader, out this.origin);
        Globals.UnPack(reader, out this.target);
        Globals.UnPack(reader, out this.up);
        this.cameraId = (CameraS.CameraId) TrblSerializeRoot.ReadEnum<CameraS.CameraId>(reader);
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
