using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  #region class DoublePairVariable
  /// <summary>
  /// Variable with two double values
  /// </summary>
  [VariableAttribute]
  internal class DoublePairVariable : VariableType
  {
    /// <summary>
    /// The two values are written and read in declaration order, First then Second.
    /// </summary>
    private TD64 fFirst;
    private TD64 fSecond;
        
    /// <summary>
    /// Message id for the decimal-pair record, which uses category 8.
    /// </summary>
    public const UInt16 TypeCode = 6956;
    /// <summary>
    /// Default constructor
    /// </summary>
    public DoublePairVariable() : base()
    {
      // Both values start at 0.0, so a default instance writes two zero values.
      fFirst = new TD64(0d);
      fSecond = new TD64(0d);
    }
    /// <summary>
    /// Constructor to set all members
    /// </summary>
    public DoublePairVariable(TD64 tFirst, TD64 tSecond)
    {
      fFirst = tFirst;
      fSecond = tSecond;
    }
    #region Properties
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TD64 First
    {
      get { return fFirst; }
      set { fFirst = value; }
    }
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TD64 Second
    {
      get { return fSecond; }
      set { fSecond = value; }
    }
        

    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public override UInt16 Variable_Id
    {
      get
      {
        return TypeCode;
      }
    }
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public override UInt16 Category
    {
      get
      {
        // Category 8 is used only by this record in this namespace.
        return 8;
      }
    }

    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public override Byte Func_InterfaceId
    {
      get
      {
        return 27;
      }
    }
    
    #endregion

    /// <summary>
    /// Generic Get Hash method
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    /// <summary>
    /// Generic Equals method
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (obj.GetType() != typeof(DoublePairVariable))
        return base.Equals(obj);
      DoublePairVariable t = (DoublePairVariable) obj;
       // Each value's own Equals decides the match, so any NaN or rounding behaviour comes from
       // TD64.
       if (!fFirst.Equals(t.fFirst))
         return false;
       if (!fSecond.Equals(t.fSecond))
         return false;
      return true;
    }

    /// <summary>
    /// Generic operator "=="
    /// </summary>
    public static bool operator == ( DoublePairVariable a, DoublePairVariable b )
    {
      // If both are null, or both are same instance, return true.
      if ( (object) a == (object) b )
      {
        return true;
      }
      // If one is null, but not both, return false.
      if ( ( (object) a == null ) || ( (object) b == null ) )
      {
        return false;
      }
      // Return true if the fields match:
      return a.Equals( b );
    }

    /// <summary>
    /// Generic operator "!="
    /// </summary>
    public static bool operator != ( DoublePairVariable a, DoublePairVariable b ) 
    { 
      return !( a == b ); 
    }

    #region Implementation of variable types

    /// <summary>
    /// Generated binary cast operator to pass a variable as a byte array.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
          // The write order must match the reads in ParseBinaryStream, or the two values come back
          // swapped.
          fFirst.ToBinaryStream(writer);
          fSecond.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Generated binary cast operator to retrieve a variable from a byte array.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
          // The count argument is not used; exactly two values are read.
          Globals.UnPack(reader, out fFirst);
          Globals.UnPack(reader, out fSecond);
          Parsed = ParsedStatus.Ok;
      }
      catch (Exception)
      {
        // Marked Failed before rethrowing; First may already hold the new value if reading Second
        // failed.
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }

    #endregion
  }
  #endregion
}
