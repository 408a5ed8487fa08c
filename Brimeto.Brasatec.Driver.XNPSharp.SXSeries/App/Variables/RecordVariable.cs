using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  #region class RecordVariable
  /// <summary>
  /// Variable holding a single record value
  /// </summary>
  [VariableAttribute]
  internal class RecordVariable : VariableType
  {
    /// <summary>
    /// The single nested value is the whole payload, so its own serialization defines the wire
    /// format.
    /// </summary>
    private DoubleValue fRecord;
        
    /// <summary>
    /// Message id for this record. Category 2 below separates it from the integer triples.
    /// </summary>
    public const UInt16 TypeCode = 6955;
    /// <summary>
    /// Default constructor
    /// </summary>
    public RecordVariable()
    {
      // The default instance holds a default DoubleValue rather than null, so ToBinaryStream and
      // Equals can use the field directly.
      fRecord = new DoubleValue();
    }
    /// <summary>
    /// Constructor to set all members
    /// </summary>
    public RecordVariable(DoubleValue tRecord)
    {
      // The argument is stored as given; a null here would make ToBinaryStream and Equals throw
      // later.
      fRecord = tRecord;
    }
    #region Properties
    /// <summary>
    /// Property to set or get member value
    /// </summary>
    public DoubleValue Record
    {
      get { return fRecord; }
      set { fRecord = value; }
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
        return 2;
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
      if (obj.GetType() != typeof(RecordVariable))
        return base.Equals(obj);
      RecordVariable t = (RecordVariable) obj;
       // Equality goes entirely to DoubleValue.Equals; any comparison tolerance is whatever that
       // method applies.
       if (!fRecord.Equals(t.fRecord))
         return false;
      return true;
    }

    /// <summary>
    /// Generic operator "=="
    /// </summary>
    public static bool operator == ( RecordVariable a, RecordVariable b )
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
    public static bool operator != ( RecordVariable a, RecordVariable b ) 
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
          fRecord.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Generated binary cast operator to retrieve a variable from a byte array.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
          // The count argument is not used; the nested value reads its own length from the stream.
          Globals.UnPack(reader, out fRecord);
          Parsed = ParsedStatus.Ok;
      }
      catch (Exception)
      {
        // Marked Failed before rethrowing so the record's state stays visible to callers that
        // catch the exception.
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }

    #endregion
  }
  #endregion
}
