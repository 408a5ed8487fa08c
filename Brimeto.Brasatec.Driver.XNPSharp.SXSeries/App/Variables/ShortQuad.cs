/*
 * Holds four 16-bit values as one device value type with type id 6934 and fills them from a binary
 * stream. Two instances of exactly this type are equal when all four parts are equal pairwise. The
 * == and != operators route through that Equals after handling null. ParseBinaryStream reads the
 * parts in order and sets the inherited Parsed status.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  [Brimeto.Types.Data]
  internal class ShortQuad : DeviceValueType
  {
    private TU16 part1;
    private TU16 part2;
    private TU16 part3;
    private TU16 part4;
    public const ushort ValueTypeId = 6934;

    /// <summary>
    /// Each part starts at a fixed nonzero default, not at zero.
    /// </summary>
    public ShortQuad()
    {
      this.part1 = new TU16((ushort) 58);
      this.part2 = new TU16((ushort) 56);
      this.part3 = new TU16((ushort) 48);
      this.part4 = new TU16((ushort) 46);
    }

    public ShortQuad(
      TU16 part1,
      TU16 part2,
      TU16 part3,
      TU16 part4)
    {
      this.part1 = part1;
      this.part2 = part2;
      this.part3 = part3;
      this.part4 = part4;
    }

    public TU16 Part1
    {
      get
      {
        return this.part1;
      }
      set
      {
        this.part1 = value;
      }
    }

    public TU16 Part2
    {
      get
      {
        return this.part2;
      }
      set
      {
        this.part2 = value;
      }
    }

    public TU16 Part3
    {
      get
      {
        return this.part3;
      }
      set
      {
        this.part3 = value;
      }
    }

    public TU16 Part4
    {
      get
      {
        return this.part4;
      }
      set
      {
        this.part4 = value;
      }
    }

    public override ushort Type_Id
    {
      get
      {
        return 6934;
      }
    }

    /// <summary>
    /// A constant hash keeps equal instances on equal hashes whatever their parts hold.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // Only an object whose runtime type is exactly ShortQuad is compared part by part; a
      // subclass instance or any other type is left to base.Equals.
      if (obj.GetType() != typeof (ShortQuad))
        return base.Equals(obj);
      ShortQuad other = (ShortQuad) obj;
      // All four parts must match; two quads that differ only in part3 are unequal.
      if (!this.part1.Equals((object) other.part1) || !this.part2.Equals((object) other.part2) || (!this.part3.Equals((object) other.part3) || !this.part4.Equals((object) other.part4)))
        return false;
      return true;
    }

    public static bool operator ==(ShortQuad left, ShortQuad right)
    {
      // Two null references are equal and a null left with a non-null right is not; a null right
      // with a non-null left reaches Equals, which returns false.
      if ((object) left == null)
        return (object) right == null;
      return left.Equals((object) right);
    }

    public static bool operator !=(ShortQuad left, ShortQuad right)
    {
      // Defined as the negation of ==, so it shares that operator's null rules.
      if (left == right)
        return false;
      return true;
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Reads part1 to part4 in order; if one read throws, the parts read before it keep their
        // new values and Parsed becomes Error.
        Globals.UnPack<TU16>(reader, out this.part1);
        Globals.UnPack(reader, out this.part2);
        Globals.UnPack(reader, out this.part3);
        Globals.UnPack(reader, out this.part4);
        this.Parsed = ParsedStatus.Parsed;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
}
