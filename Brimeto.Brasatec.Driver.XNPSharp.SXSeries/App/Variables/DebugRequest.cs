/*
 * Builds the Debug request, function code 3 on interface 51, which carries a camera id and an afo
 * value. ToBinaryStream writes the camera id and then the afo value as enums. ParseBinaryStream
 * reads them back in the same order, so the two methods must change together. A successful parse
 * sets the base Parsed status to Parsed. An exception sets it to Bad and is then rethrown to the
 * caller.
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
[Brimeto.Types.Request]
internal class DebugRequest: DeviceRequest<DebugRequest> 
{
	private CameraId m_camera;
	private afo m_message;
	 
	public const byte FunctionCode = 3;

	public DebugRequest()
	{
		// A request built without arguments targets IllegalCameraId with afo.none and names no
		// usable camera until CameraId is set.
		m_camera = CameraId.IllegalCameraId;
		m_message = afo.none;
	}
	public DebugRequest( CameraId a_camera , afo a_message)
	{
		m_camera = a_camera;
		m_message = a_message;
	}

	
 	public CameraId CameraId
	{
		get{return m_camera;}
		set{m_camera = value;}
	}
             
 	public afo Mode
	{
		get{return m_message;}
		set{m_message = value;}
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
		 // The timeout is 30 in the base class's TU16 units. That is ten times the 3 used by the
		 // register read and write requests.
		 get {return (TU16)(ushort)30;}
	}

     #region Binary Stream Serialization and Deserialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {
		 // This is the wire order: camera first, then afo. ParseBinaryStream depends on it.
		 TrblSerializeRoot.WriteEnum<CameraId>(m_camera, writer);
		 TrblSerializeRoot.WriteEnum<afo>(m_message, writer);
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
	         m_camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
	         m_message = (afo)TrblSerializeRoot.ReadEnum<afo>(reader);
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
