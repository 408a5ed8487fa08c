using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  #region class Int32TripleVariable
  /// <summary>
  /// Variable with three 32-bit integer values
  /// </summary>
  [Obsolete]
  [VariableAttribute]
  internal class Int32TripleVariable : VariableType
  {
    /// <summary>
    /// Field order here matches the order written by ToBinaryStream and read by ParseBinaryStream;
    /// the three values travel in that order with no separators.
    /// </summary>
    private TS32 fFirst;
    private TS32 fSecond;
    private TS32 fThird;

    /// <summary>
    /// Message id returned by Variable_Id. Each record class in this namespace uses its own value,
    /// from 6952 up to 6956.
    /// </summary>
    public const UInt16 TypeCode = 6952;
    /// <summary>
    /// Default constructor
    /// </summary>
    public Int32TripleVariable()
    {
      // Every field starts at zero, so a fresh instance serializes and compares as three zero
      // values.
      fFirst = new TS32(0);
      fSecond = new TS32(0);
      fThird = new TS32(0);
    }
    /// <summary>
    /// Constructor to set all members
    /// </summary>
    public Int32TripleVariable(TS32 first, TS32 second, TS32 third)
    {
      fFirst = first;
      fSecond = second;
      fThird = third;
    }
    #region Properties

    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TS32 First
    {
      get { return fFirst; }
      set { fFirst = value; }
    }
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TS32 Second
    {
      get { return fSecond; }
      set { fSecond = value; }
    }
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TS32 Third
    {
      get { return fThird; }
      set { fThird = value; }
    }
    #endregion



    #region implemented abstract members of VariableType
    /// <summary>See base.</summary>
    public override UInt16 Variable_Id
    {
      get
      {
        return TypeCode;
      }
    }
        
    /// <summary>See base.</summary>
    public override UInt16 Category
    {
      get
      {
        // Category 1 is shared by all three integer-triple records; Variable_Id is what tells them
        // apart.
        return 1;
      }
    }

    /// <summary>See base.</summary>
    public override Byte Func_InterfaceId
    {
      get
      {
        // All records in this namespace report interface number 27.
        return 27;
      }
    }
    #endregion

    /// <summary>
    /// Generic Get Hash method
    /// </summary>
    public override int GetHashCode()
    {
      // A constant hash keeps GetHashCode consistent with Equals while the fields stay mutable.
      // The cost is that every instance lands in the same hash bucket.
      return 0;
    }

    /// <summary>
    /// Generic Equals method
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // An exact type match is required, so a subclass instance is never compared field by field.
      // For other types the result comes from base.Equals.
      if (obj.GetType() != typeof(Int32TripleVariable))
        return base.Equals(obj);
      Int32TripleVariable t = (Int32TripleVariable) obj;
      // The first differing field ends the comparison; all three must match for true.
      if (!fFirst.Equals(t.fFirst))
        return false;
      if (!fSecond.Equals(t.fSecond))
        return false;
      if (!fThird.Equals(t.fThird))
        return false;
      return true;
    }

    /// <summary>
    /// Generic operator "=="
    /// </summary>
    public static bool operator == ( Int32TripleVariable a, Int32TripleVariable b )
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
    public static bool operator != ( Int32TripleVariable a, Int32TripleVariable b ) 
    { 
      return !( a == b ); 
    }

    #region Implementation of VariableTypes

    /// <summary>
    /// Generated binary cast operator to pass a variable as a byte array.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The write order must stay First, Second, Third to match the read order in
        // ParseBinaryStream.
        fFirst.ToBinaryStream (writer);
        fSecond.ToBinaryStream (writer);
        fThird.ToBinaryStream (writer);
      }
      catch (Exception)
      {
        // The rethrow passes the exception on unchanged and leaves the stack trace intact.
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
        // The count argument is not used; exactly three values are read whatever count says. A
        // failure partway through can leave earlier fields already replaced.
        Globals.UnPack (reader, out fFirst);
        Globals.UnPack (reader, out fSecond);
        Globals.UnPack (reader, out fThird);
        Parsed = ParsedStatus.Ok;
      }
      catch (Exception)
      {
        // Parsed is marked Failed before rethrowing, so callers that catch the exception can still
        // see that the record is incomplete.
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }

    #endregion
  }
  #endregion

  #region class IndexedInt32Variable
  /// <summary>
  /// Variable with three 32-bit integer values
  /// </summary>
  [Obsolete]
  [VariableAttribute]
  internal class IndexedInt32Variable : VariableType
  {
    private TS32 fFirst;
    private TS32 fSecond;
    private TS32 fThird;

    /// <summary>
    /// Same layout and category as Int32TripleVariable; only this message id tells the records
    /// apart on the wire.
    /// </summary>
    public const UInt16 TypeCode = 6953;
    /// <summary>
    /// Default constructor
    /// </summary>
    public IndexedInt32Variable()
    {
      fFirst = new TS32(0);
      fSecond = new TS32(0);
      fThird = new TS32(0);
    }
    /// <summary>
    /// Constructor to set all members
    /// </summary>
    public IndexedInt32Variable(TS32 first, TS32 second, TS32 third)
    {
      fFirst = first;
      fSecond = second;
      fThird = third;
    }
    #region Properties

    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TS32 First
    {
      get { return fFirst; }
      set { fFirst = value; }
    }
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TS32 Second
    {
      get { return fSecond; }
      set { fSecond = value; }
    }
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TS32 Third
    {
      get { return fThird; }
      set { fThird = value; }
    }
    #endregion



    #region implemented abstract members of VariableType
    /// <summary>See base.</summary>
    public override UInt16 Variable_Id
    {
      get
      {
        return TypeCode;
      }
    }
        
    /// <summary>See base.</summary>
    public override UInt16 Category
    {
      get
      {
        return 1;
      }
    }

    /// <summary>See base.</summary>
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
      // Comparing exact types keeps this record from ever equalling an Int32TripleVariable or a
      // CounterInt32Variable, even when all three values match.
      if (obj.GetType() != typeof(IndexedInt32Variable))
        return base.Equals(obj);
      IndexedInt32Variable t = (IndexedInt32Variable) obj;
      if (!fFirst.Equals(t.fFirst))
        return false;
      if (!fSecond.Equals(t.fSecond))
        return false;
      if (!fThird.Equals(t.fThird))
        return false;
      return true;
    }

    /// <summary>
    /// Generic operator "=="
    /// </summary>
    public static bool operator == ( IndexedInt32Variable a, IndexedInt32Variable b )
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
    public static bool operator != ( IndexedInt32Variable a, IndexedInt32Variable b ) 
    { 
      return !( a == b ); 
    }

    #region Implementation of VariableTypes

    /// <summary>
    /// Generated binary cast operator to pass a variable as a byte array.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        fFirst.ToBinaryStream (writer);
        fSecond.ToBinaryStream (writer);
        fThird.ToBinaryStream (writer);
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
        // The count argument is not used; three values are always read, in the order they were
        // written.
        Globals.UnPack (reader, out fFirst);
        Globals.UnPack (reader, out fSecond);
        Globals.UnPack (reader, out fThird);
        Parsed = ParsedStatus.Ok;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }

    #endregion
  }
  #endregion

  #region class CounterInt32Variable
  /// <summary>
  /// Variable with three 32-bit integer values
  /// </summary>
  [Obsolete]
  [VariableAttribute]
  internal class CounterInt32Variable : VariableType
  {
    private TS32 fFirst;
    private TS32 fSecond;
    private TS32 fThird;

    /// <summary>
    /// Same layout and category as the other triple records; this message id is what sets it apart.
    /// </summary>
    public const UInt16 TypeCode = 6954;
    /// <summary>
    /// Default constructor
    /// </summary>
    public CounterInt32Variable()
    {
      // Unlike the sibling classes, First and Third use the parameterless TS32 constructor while
      // Second is given an explicit 0.
      fFirst = new TS32();
      fSecond = new TS32(0);
      fThird = new TS32();
    }
    /// <summary>
    /// Constructor to set all members
    /// </summary>
    public CounterInt32Variable(TS32 first, TS32 second, TS32 third)
    {
      fFirst = first;
      fSecond = second;
      fThird = third;
    }
    #region Properties

    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TS32 First
    {
      get { return fFirst; }
      set { fFirst = value; }
    }
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TS32 Second
    {
      get { return fSecond; }
      set { fSecond = value; }
    }
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public TS32 Third
    {
      get { return fThird; }
      set { fThird = value; }
    }
    #endregion



    #region implemented abstract members of VariableType
    /// <summary>See base.</summary>
    public override UInt16 Variable_Id
    {
      get
      {
        return TypeCode;
      }
    }
        
    /// <summary>See base.</summary>
    public override UInt16 Category
    {
      get
      {
        return 1;
      }
    }

    /// <summary>See base.</summary>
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
      // Comparing exact types keeps this record from equalling the other triple records that share
      // its layout.
      if (obj.GetType() != typeof(CounterInt32Variable))
        return base.Equals(obj);
      CounterInt32Variable t = (CounterInt32Variable) obj;
      if (!fFirst.Equals(t.fFirst))
        return false;
      if (!fSecond.Equals(t.fSecond))
        return false;
      if (!fThird.Equals(t.fThird))
        return false;
      return true;
    }

    /// <summary>
    /// Generic operator "=="
    /// </summary>
    public static bool operator == ( CounterInt32Variable a, CounterInt32Variable b )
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
    public static bool operator != ( CounterInt32Variable a, CounterInt32Variable b ) 
    { 
      return !( a == b ); 
    }

    #region Implementation of VariableTypes

    /// <summary>
    /// Generated binary cast operator to pass a variable as a byte array.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        fFirst.ToBinaryStream (writer);
        fSecond.ToBinaryStream (writer);
        fThird.ToBinaryStream (writer);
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
        // The count argument is not used; the read order must match the write order in
        // ToBinaryStream.
        Globals.UnPack (reader, out fFirst);
        Globals.UnPack (reader, out fSecond);
        Globals.UnPack (reader, out fThird);
        Parsed = ParsedStatus.Ok;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }

    #endregion
  }
  #endregion
}
