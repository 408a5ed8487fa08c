/*
 * Holds a camera pose of three TD64 values (origin, target, up) and a CameraS camera id under type
 * code 6917, and moves it to and from a binary stream. Equals compares all four fields, and the ==
 * and != operators handle nulls and then defer to Equals. ToBinaryStream writes the three values
 * and then the enum, and ParseBinaryStream reads them back in the same order, setting Parsed to
 * kOK or kFormatError.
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
  internal class CameraOrientationValue : DeviceValueType
  {
    private TD64 origin;
    private TD64 target;
    private TD64 up;
    private CameraS.CameraId cameraId;
    public const ushort OrientationTypeCode = 6917;

    public CameraOrientationValue()
    {
      // Uses TD64's parameterless constructor, where the other classes pass 0d.
      this.origin = new TD64();
      this.target = new TD64();
      this.up = new TD64();
      // The id stays IllegalCameraId until it is assigned or parsed.
      this.cameraId = CameraS.CameraId.IllegalCameraId;
    }

    public CameraOrientationValue(TD64 origin, TD64 target, TD64 up, CameraS.CameraId cameraId)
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
        // Must match OrientationTypeCode; both hold 6917.
        return 6917;
      }
    }

    public override int GetHashCode()
    {
      // A constant hash cannot disagree with Equals, whatever the fields hold.
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // A different runtime type, a subclass included, is compared by the base Equals.
      if (!(obj.GetType() == typeof (CameraOrientationValue)))
        return base.Equals(obj);

      CameraOrientationValue other = (CameraOrientationValue) obj;
      if (this.origin.Equals((object) other.origin) && this.target.Equals((object) other.target) && (this.up.Equals((object) other.up) && this.cameraId.Equals((object) other.cameraId)))
        return true;

      return false;
    }

    public static bool operator ==(CameraOrientationValue left, CameraOrientationValue right)
    {
      // Null on both sides counts as equal. A null left side is unequal, and a null right side
      // returns false from Equals.
      if ((object) left == null && (object) right == null)
        return true;
      if ((object) left == null)
        return false;
      return left.Equals((object) right);
    }

    public static bool operator !=(CameraOrientationValue left, CameraOrientationValue right)
    {
      return !(left == right);
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The layout is origin, target and up, then the camera id through WriteEnum; ReadEnum in
        // ParseBinaryStream expects the same order.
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
        // A read failure sets Parsed to kFormatError and rethrows, and fields unpacked before it
        // keep their new values.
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
