/*
 * Builds the reply to the Debug request. It shares that request's function code 3, interface 51
 * and timeout of 30, and carries no payload. ToBinaryStream writes nothing, and ParseBinaryStream
 * reads nothing from the reader; it only sets the base Parsed status.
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
internal class DebugResponse: DeviceResponse<DebugResponse> 
{
	 
	 
	public const byte FunctionCode = 3;

	public DebugResponse()
	{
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
		 get {return "Debug";}
	}

	public override byte Func_InterfaceId
	{
		 get {return 51;}
	}

	public override TU16 DefaultTimeOut
	{
		 get {return (TU16)(ushort)30;}
	}

     #region Binary Stream Serialization and Deserialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
		 // No fields are read, so the reader position does not move and count is ignored.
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
