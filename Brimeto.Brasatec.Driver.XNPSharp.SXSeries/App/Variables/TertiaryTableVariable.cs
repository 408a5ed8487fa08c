/*
 * Holds the variable with class id 0x1b41, category 1, on interface 27, made of two TD64 arrays
 * exposed as FirstTable and SecondTable. ToBinaryStream writes the first array and then the second
 * through each array's own serializer. ParseBinaryStream unpacks them through Globals.UnPack in
 * that same order. Equality compares both arrays with their Equals, and the == and != operators
 * route through it.
 */
using App.Variables;
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
[Brimeto.Types.Variable]
internal class TertiaryTableVariable: VariableType 
{
	/// <summary>
	/// Backs FirstTable and is written and read before m_value_std_dev.
	/// </summary>
	private TArray<TD64> m_value;
	private TArray<TD64> m_value_std_dev;
	 
	public const ushort ClassId = 0x1b41;

	public TertiaryTableVariable()
	{
		m_value = new TArray<TD64>();
		m_value_std_dev = new TArray<TD64>();
	}
	public TertiaryTableVariable( TArray<TD64> a_value , TArray<TD64> a_value_std_dev)
	{
		m_value = a_value;
		m_value_std_dev = a_value_std_dev;
	}

	
 	public TD64[] FirstTable
	{
		// These accessors convert between TArray<TD64> and TD64[] through the explicit casts that
		// TArray provides.
		get{return (TD64[])m_value;}
		set{m_value = (TArray<TD64>)value;}
	}
             
 	public TD64[] SecondTable
	{
		get{return (TD64[])m_value_std_dev;}
		set{m_value_std_dev = (TArray<TD64>)value;}
	}
             
	
	public override UInt16 Variable_Id
	{
		get { return ClassId; }
	}
	
	public override UInt16 Category
	{
		get { return 1; }
	}
	
	public override byte Func_InterfaceId
	{
		get { return 27; }
	}

	public override int GetHashCode()
	{
		return 0;
	}
	
	public override bool Equals(object obj)
	{
		TertiaryTableVariable other;
		if (obj == null)
		    return false;
		// An object of any other exact type, including a subclass, goes to the base Equals and is
		// not compared array by array.
		if (obj.GetType() != typeof( TertiaryTableVariable ))
		    return base.Equals(obj);
		other = (TertiaryTableVariable)obj;
		if (!m_value.Equals(other.m_value))
		    return false;
		if (!m_value_std_dev.Equals(other.m_value_std_dev))
		    return false;
		return true;
	}


	public static bool operator ==(TertiaryTableVariable a, TertiaryTableVariable b)
	{
		// When either side is null, Object.Equals returns true only if both are null. This way
		// a.Equals is never called on a null reference.
		if ((((object)(a)) == null) || (((object)(b)) == null))
		{
			return Object.Equals(a, b);
		}

		return a.Equals(b);
	}

	public static bool operator !=(TertiaryTableVariable a, TertiaryTableVariable b)
	{
		return !(a == b);
	}

     #region Binary Stream Serialization and Deserialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {
            m_value.ToBinaryStream(writer);
            m_value_std_dev.ToBinaryStream(writer);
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
            // Each UnPack replaces its field with what it reads. If the second call throws,
            // m_value already holds the new array while Parsed becomes Bad.
            Globals.UnPack(reader, out m_value);
            Globals.UnPack(reader, out m_value_std_dev);
		 base.Parsed = ParsedStatus.Parsed;
    }
        catch (Exception)
        {
            base.Parsed = ParsedStatus.Bad;
            throw;
        }
    }

     #endregion

}
}
