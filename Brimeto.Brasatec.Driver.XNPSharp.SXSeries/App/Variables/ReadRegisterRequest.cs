/*
 * Builds the ReadRegister request, function code 2 on interface 51 with a timeout of 3, which
 * carries a camera id and a StringPairValue register descriptor. ToBinaryStream writes the camera
 * id as an enum and then the descriptor through its own serializer. ParseBinaryStream reads the
 * camera id and then unpacks the descriptor through Globals.UnPack, in that order. A successful
 * parse sets the base Parsed status to Parsed. An exception sets it to Bad and is rethrown.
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
internal class ReadRegisterRequest: DeviceRequest<ReadRegisterRequest> 
{
	private CameraId m_camera;
	private StringPairValue m_registerDescriptor;
	 
	public const byte FunctionCode = 2;

	public ReadRegisterRequest()
	{
		// Without arguments, the request targets IllegalCameraId and holds a freshly constructed
		// StringPairValue, so the descriptor field has a value before Data is assigned.
		m_camera = CameraId.IllegalCameraId;
		m_registerDescriptor = new StringPairValue();
	}
	public ReadRegisterRequest( CameraId a_camera , StringPairValue a_registerDescriptor)
	{
		m_camera = a_camera;
		m_registerDescriptor = a_registerDescriptor;
	}

	
 	public CameraId CameraId
	{
		get{return m_camera;}
		set{m_camera = value;}
	}
             
 	public StringPairValue Data
	{
		get{return m_registerDescriptor;}
		set{m_registerDescriptor = value;}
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
		 // The timeout is 3, a tenth of the Debug request's 30.
		 get {return (TU16)(ushort)3;}
	}

     #region Binary Stream Serialization and Deserialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {
		 TrblSerializeRoot.WriteEnum<CameraId>(m_camera, writer);
		 // The descriptor is written straight after the camera id, and the parse side reads in
		 // that same order.
		 m_registerDescriptor.ToBinaryStream(writer);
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
		 // How far the reader advances for the descriptor is left to Globals.UnPack; count is not
		 // consulted.
		 Globals.UnPack(reader, out m_registerDescriptor);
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
