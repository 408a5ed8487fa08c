/*
 * Builds the reply to ReadRegister. It shares that request's function code 2, interface 51 and
 * timeout of 3, and carries one StringPairValue result descriptor exposed as Data. ToBinaryStream
 * writes only that descriptor, and ParseBinaryStream unpacks it with Globals.UnPack. A successful
 * parse sets the base Parsed status to Parsed; a failure sets it to Bad before rethrowing.
 */
using App.Variables;
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Sally.CameraS;
using Brimeto.Types.Devices;
namespace App.Variables
{
[Brimeto.Types.Response]
internal class ReadRegisterResponse: DeviceResponse<ReadRegisterResponse> 
{
	private StringPairValue m_resultDescriptor;
	 
	public const byte FunctionCode = 2;

	public ReadRegisterResponse()
	{
		// Starts with a freshly constructed StringPairValue, so Data and ToBinaryStream have a
		// descriptor before any parse.
		m_resultDescriptor = new StringPairValue();
	}
	public ReadRegisterResponse( StringPairValue a_resultDescriptor)
	{
		m_resultDescriptor = a_resultDescriptor;
	}

	
 	public StringPairValue Data
	{
		get{return m_resultDescriptor;}
		set{m_resultDescriptor = value;}
	}
             
	
	 [DefaultValueAttribute(false)]
    public override bool IsInternal
    {
        get { return false; }
    }

	public override byte Func_Id
	{
		 get {return FunctionCode;}
	}

	public override string Func_Name
	{
		 get {return "ReadRegister";}
	}

	public override byte Func_InterfaceId
	{
		 get {return 51;}
	}

	public override TU16 DefaultTimeOut
	{
		 get {return (TU16)(ushort)3;}
	}

     #region Binary Stream Serialization and Deserialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {
		 m_resultDescriptor.ToBinaryStream(writer);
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
	        // The count argument is not used. How many bytes are consumed is up to Globals.UnPack
	        // for the descriptor.
	        Globals.UnPack(reader, out m_resultDescriptor);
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
