/*
 * Holds a camera pose of three TD64 values (origin, target, up) plus a CameraS camera id under
 * type code 6918, and fills it from a binary stream. Equality compares all four fields, and the ==
 * and != operators handle nulls before passing to Equals. ParseBinaryStream reads the fields in a
 * fixed order and records success or a format error in Parsed.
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
  internal class CameraCalibrationValue : DeviceValueType
  {
    private TD64 origin;
    private TD64 target;
    private TD64 up;
    private CameraS.CameraId cameraId;
    public const ushort CalibrationTypeCode = 6918;

    public CameraCalibrationValue()
    {
      this.origin = new TD64(0d);
      this.target = new TD64(0d);
      this.up = new TD64(0d);
      // A default-built value holds IllegalCameraId until CameraId is set or a stream is parsed.
      this.cameraId = CameraS.CameraId.IllegalCameraId;
    }

    public CameraCalibrationValue(TD64 origin, TD64 target, TD64 up, CameraS.CameraId cameraId)
    {
      this.origin = origin;
      this.cameraId = cameraId;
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
        // Returns the same number as CalibrationTypeCode, so change both together.
        return 6918;
      }
    }

    public override int GetHashCode()
    {
      // A constant hash stays consistent with Equals even though Equals compares mutable fields,
      // but every instance lands in the same hash bucket.
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // An object of any other runtime type, a subclass included, is compared by the base Equals
      // instead of field by field.
      if (!(obj.GetType() == typeof (CameraCalibrationValue)))
        return base.Equals(obj);

      CameraCalibrationValue other = (CameraCalibrationValue) obj;
      if (this.origin.Equals((object) other.origin) && this.target.Equals((object) other.target) && (this.up.Equals((object) other.up) && this.cameraId.Equals((object) other.cameraId)))
        return true;

      return false;
    }

    public static bool operator ==(CameraCalibrationValue left, CameraCalibrationValue right)
    {
      // Two nulls are equal and a null left side is unequal; a null right side reaches Equals,
      // which returns false.
      if ((object) left == null && (object) right == null)
        return true;
      if ((object) left == null)
        return false;
      return left.Equals((object) right);
    }

    public static bool operator !=(CameraCalibrationValue left, CameraCalibrationValue right)
    {
      return !(left == right);
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // The stream must hold origin, target, up and then the camera id, in that order. If any
        // read throws, Parsed becomes kFormatError and the exception is rethrown, and fields read
        // before the failure keep their new values.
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
