/*
 * Holds five CompoundValue parts (origin, offset, scale, drift, bias) as one device variable, and
 * compares instances part by part. ToBinaryStream writes the parts and ParseBinaryStream reads
 * them in one shared sequence, so the two methods must list the parts identically; otherwise a
 * written value reads back into the wrong field. The inherited Parsed status records whether the
 * last parse succeeded or threw.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  [Variable]
  internal class PositionData : VariableType
  {
    private CompoundValue origin;
    private CompoundValue offset;
    private CompoundValue scale;
    private CompoundValue drift;
    private CompoundValue bias;
    public const ushort TypeCode = 6964;

    public PositionData()
    {
      this.origin = new CompoundValue();
      this.offset = new CompoundValue();
      // Assignment order here has no effect. Only the sequence in ToBinaryStream and
      // ParseBinaryStream defines the layout.
      this.bias = new CompoundValue();
      this.scale = new CompoundValue();
      this.drift = new CompoundValue();
    }

    public PositionData(CompoundValue origin, CompoundValue offset, CompoundValue scale, CompoundValue drift, CompoundValue bias)
    {
      this.origin = origin;
      this.offset = offset;
      this.bias = bias;
      this.scale = scale;
      this.drift = drift;
    }

    public CompoundValue Origin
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

    public CompoundValue Offset
    {
      get
      {
        return this.offset;
      }
      set
      {
        this.offset = value;
      }
    }

    public CompoundValue Scale
    {
      get
      {
        return this.scale;
      }
      set
      {
        this.scale = value;
      }
    }

    public CompoundValue Drift
    {
      get
      {
        return this.drift;
      }
      set
      {
        this.drift = value;
      }
    }

    public CompoundValue Bias
    {
      get
      {
        return this.bias;
      }
      set
      {
        this.bias = value;
      }
    }

    public override ushort Variable_Id
    {
      get
      {
        // Mirrors the TypeCode constant as a separate literal, so both must be kept equal by hand.
        return 6964;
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
    /// Returns one constant for every instance, so the hash stays consistent with the part-wise
    /// Equals even when setters change parts.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (obj.GetType() != typeof (PositionData))
        return base.Equals(obj);
      PositionData other = (PositionData) obj;
      // Stops at the first unequal part. Bias is compared only when the first four match.
      if (!this.origin.Equals(other.origin) || !this.offset.Equals(other.offset) || !this.scale.Equals(other.scale) || !this.drift.Equals(other.drift))
        return false;
      return this.bias.Equals(other.bias);
    }

    /// <summary>
    /// Null on both sides counts as equal, and null on the left alone as unequal. Otherwise Equals
    /// decides.
    /// </summary>
    public static bool operator ==(PositionData left, PositionData right)
    {
      if ((object) left == null)
      {
        if ((object) right == null)
          return true;
      }
      if ((object) left != null)
        return left.Equals((object) right);
      return false;
    }

    public static bool operator !=(PositionData left, PositionData right)
    {
      return !(left == right);
    }

    /// <summary>
    /// Writes origin, offset, scale, drift, bias in that order. A throw from any part skips the
    /// rest, and the catch rethrows it unchanged without touching Parsed.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.origin.ToBinaryStream(writer);
        this.offset.ToBinaryStream(writer);
        this.scale.ToBinaryStream(writer);
        this.drift.ToBinaryStream(writer);
        this.bias.ToBinaryStream(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Reads the parts back in exactly the order ToBinaryStream writes them.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Globals.UnPack<CompoundValue>(reader, out this.origin);
        Globals.UnPack<CompoundValue>(reader, out this.offset);
        Globals.UnPack<CompoundValue>(reader, out this.scale);
        Globals.UnPack<CompoundValue>(reader, out this.drift);
        Globals.UnPack<CompoundValue>(reader, out this.bias);
        this.Parsed = ParsedStatus.Parsed;
      }
      catch (Exception ex)
      {
        // Parts unpacked before the failure keep their new values, so the object can hold a mix of
        // old and new data when this status is set.
        this.Parsed = ParsedStatus.ParsedWithException;
        throw;
      }
    }
  }
}
