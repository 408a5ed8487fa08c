/*
 * Holds five CompoundValue parts (epoch, bias, drift, skew, jitter) as one device variable, fills
 * them from a binary reader in that fixed order, and compares instances part by part. The
 * inherited Parsed status records whether the last parse succeeded or threw.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  [Variable]
  internal class ClockData : VariableType
  {
    private CompoundValue epoch;
    private CompoundValue bias;
    private CompoundValue drift;
    private CompoundValue skew;
    private CompoundValue jitter;
    public const ushort TypeCode = 6966;

    /// <summary>
    /// Gives each part a fresh default CompoundValue, so every part holds a value before any parse
    /// or setter runs.
    /// </summary>
    public ClockData()
    {
      this.epoch = new CompoundValue();
      this.drift = new CompoundValue();
      this.skew = new CompoundValue();
      this.bias = new CompoundValue();
      this.jitter = new CompoundValue();
    }

    public ClockData(CompoundValue epoch, CompoundValue bias, CompoundValue drift, CompoundValue skew, CompoundValue jitter)
    {
      this.epoch = epoch;
      this.bias = bias;
      this.drift = drift;
      this.skew = skew;
      this.jitter = jitter;
    }

    public CompoundValue Epoch
    {
      get
      {
        return this.epoch;
      }
      set
      {
        this.epoch = value;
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

    public CompoundValue Skew
    {
      get
      {
        return this.skew;
      }
      set
      {
        this.skew = value;
      }
    }

    public CompoundValue Jitter
    {
      get
      {
        return this.jitter;
      }
      set
      {
        this.jitter = value;
      }
    }

    /// <summary>
    /// Returns the same number as the TypeCode constant. The two are separate literals, so changing
    /// one means changing the other.
    /// </summary>
    public override ushort Variable_Id
    {
      get
      {
        return 6966;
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
    /// A single constant hash can never disagree with the part-wise Equals, even after setters
    /// replace parts.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // The exact type check keeps a derived type out of the part-wise comparison and hands the
      // decision to the base class.
      if (obj.GetType() != typeof (ClockData))
        return base.Equals(obj);
      ClockData other = (ClockData) obj;
      if (!this.epoch.Equals(other.epoch) || !this.bias.Equals(other.bias) || !this.drift.Equals(other.drift) || !this.skew.Equals(other.skew))
        return false;
      return this.jitter.Equals(other.jitter);
    }

    /// <summary>
    /// Two nulls are equal, and a null left with a non-null right is not. Otherwise Equals decides,
    /// and it returns false for a null right.
    /// </summary>
    public static bool operator ==(ClockData left, ClockData right)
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

    public static bool operator !=(ClockData left, ClockData right)
    {
      return !(left == right);
    }

    /// <summary>
    /// The read order epoch, bias, drift, skew, jitter must match the byte layout of the incoming
    /// stream.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Globals.UnPack<CompoundValue>(reader, out this.epoch);
        Globals.UnPack<CompoundValue>(reader, out this.bias);
        Globals.UnPack<CompoundValue>(reader, out this.drift);
        Globals.UnPack<CompoundValue>(reader, out this.skew);
        Globals.UnPack<CompoundValue>(reader, out this.jitter);
        this.Parsed = ParsedStatus.Parsed;
      }
      catch (Exception ex)
      {
        // Parts unpacked before the failure keep their new values. The status records the failure,
        // and the bare throw keeps the original stack.
        this.Parsed = ParsedStatus.ParsedWithException;
        throw;
      }
    }
  }
}
