/*
 * Builds the RunStabilityTest request, function code 4 on interface 51 with a timeout of 120. It
 * carries a camera id, an afp value and a TU32 repeat count. ToBinaryStream writes these three in
 * that order: the two enums through TrblSerializeRoot.WriteEnum and the count through its own
 * serializer.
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
internal class StabilityTestRequest: DeviceRequest<StabilityTestRequest> 
{
	private CameraId m_camera;
	private afp m_testType;
	private TU32 m_samples;
	 
	public const byte FunctionCode = 4;

	public StabilityTestRequest()
	{
		m_camera = CameraId.IllegalCameraId;
		m_testType = afp.none;
		// RepeatCount defaults to 1 rather than 0, so a request built without arguments asks for a
		// single sample.
		m_samples = new TU32((uint)1);
	}
	public StabilityTestRequest( CameraId a_camera , afp a_testType , TU32 a_samples)
	{
		m_camera = a_camera;
		m_testType = a_testType;
		m_samples = a_samples;
	}

	
 	public CameraId CameraId
	{
		get{return m_camera;}
		set{m_camera = value;}
	}
             
 	public afp Mode
	{
		get{return m_testType;}
		set{m_testType = value;}
	}
             
 	public TU32 RepeatCount
	{
		get{return m_samples;}
		set{m_samples = value;}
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
		 get {return "RunStabilityTest";}
	}

	public override byte Func_InterfaceId
	{
		 get {return 51;}
	}

	public override TU16 DefaultTimeOut
	{
		 // The timeout is 120, against 30 for Debug and 3 for register access.
		 get {return (TU16)(ushort)120;}
	}

     #region Binary Stream Serialization and Deserialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {
		 TrblSerializeRoot.WriteEnum<CameraId>(m_camera, writer);
		 TrblSerializeRoot.WriteEnum<afp>(m_testType, writer);
		 // The count goes last, after both enums.
		 m_samples.ToBinaryStream(writer);
    }
        catch (Exception)
        {
            throw;
        }
    }

     #endregion

}
}
