/*
 * Carries five CompoundValue parts (speed, heading, pitch, roll, yaw) as one device variable.
 * ToBinaryStream writes the parts and ParseBinaryStream reads them in the same sequence, so the
 * two methods form a matched pair whose order defines the byte layout. Equality compares all five
 * parts. The inherited Parsed status records whether the last parse succeeded or threw.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  [Variable]
  internal class VelocityData : VariableType
  {
    private CompoundValue speed;
    private CompoundValue heading;
    private CompoundValue pitch;
    private CompoundValue roll;
    private CompoundValue yaw;
    public const ushort TypeCode = 6965;

    /// <summary>
    /// Starting each part as a new default CompoundValue means every part holds a value before any
    /// parse or setter runs.
    /// </summary>
    public VelocityData()
    {
      this.speed = new CompoundValue();
      this.heading = new CompoundValue();
      this.pitch = new CompoundValue();
      this.roll = new CompoundValue();
      this.yaw = new CompoundValue();
    }

    public VelocityData(CompoundValue speed, CompoundValue heading, CompoundValue pitch, CompoundValue roll, CompoundValue yaw)
    {
      this.speed = speed;
      this.heading = heading;
      this.pitch = pitch;
      this.roll = roll;
      this.yaw = yaw;
    }

    public CompoundValue Speed
    {
      get
      {
        return this.speed;
      }
      set
      {
        this.speed = value;
      }
    }

    public CompoundValue Heading
    {
      get
      {
        return this.heading;
      }
      set
      {
        this.heading = value;
      }
    }

    public CompoundValue Pitch
    {
      get
      {
        return this.pitch;
      }
      set
      {
        this.pitch = value;
      }
    }

    public CompoundValue Roll
    {
      get
      {
        return this.roll;
      }
      set
      {
        this.roll = value;
      }
    }

    public CompoundValue Yaw
    {
      get
      {
        return this.yaw;
      }
      set
      {
        this.yaw = value;
      }
    }

    public override ushort Variable_Id
    {
      get
      {
        // Matches the TypeCode constant, but both are separate literals, so they must be kept
        // equal by hand.
        return 6965;
      }
    }

    public override ushort Category
    {
      get
      {
        return 64;
      }
    }

    public override byte Func_InterfaceId
    {
      get
      {
        return 27;
      }
    }

    /// <summary>
    /// A fixed hash for all instances stays in line with the mutable, part-wise Equals.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // Only an exact VelocityData gets the part-wise comparison. Anything else, including a
      // derived type, is judged by the base class.
      if (obj.GetType() != typeof (VelocityData))
        return base.Equals(obj);
      VelocityData other = (VelocityData) obj;
      if (!this.speed.Equals(other.speed) || !this.heading.Equals(other.heading) || !this.pitch.Equals(other.pitch) || !this.roll.Equals(other.roll))
        return false;
      return this.yaw.Equals(other.yaw);
    }

    public static bool operator ==(VelocityData left, VelocityData right)
    {
      // Casting to object makes the null checks compare references instead of calling this
      // operator again, which would recurse.
      if ((object) left == null)
      {
        if ((object) right == null)
          return true;
      }
      if ((object) left != null)
        return left.Equals((object) right);
      return false;
    }

    public static bool operator !=(VelocityData left, VelocityData right)
    {
      return !(left == right);
    }

    /// <summary>
    /// Each part writes itself in turn. A throw from any part stops the remaining writes, and the
    /// catch rethrows it as is.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.speed.ToBinaryStream(writer);
        this.heading.ToBinaryStream(writer);
        this.pitch.ToBinaryStream(writer);
        this.roll.ToBinaryStream(writer);
        this.yaw.ToBinaryStream(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Reads speed, heading, pitch, roll, yaw, mirroring ToBinaryStream. Reordering either method
    /// alone would shift every later part.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Globals.UnPack<CompoundValue>(reader, out this.speed);
        Globals.UnPack<CompoundValue>(reader, out this.heading);
        Globals.UnPack<CompoundValue>(reader, out this.pitch);
        Globals.UnPack<CompoundValue>(reader, out this.roll);
        Globals.UnPack<CompoundValue>(reader, out this.yaw);
        this.Parsed = ParsedStatus.Parsed;
      }
      catch (Exception ex)
      {
        // Marks the failure before rethrowing. Parts read before the throw keep their new values.
        this.Parsed = ParsedStatus.ParsedWithException;
        throw;
      }
    }
  }
}
