/*
 * Defines the request and reply for SetCameraCollimationCalibration under code 19 on interface 27.
 * The request names a camera, followed by two TD64 fields in the same order as the code 18
 * response in CalculateCollimationResponse. The reply has no payload: its writer emits nothing and
 * its parser only marks itself Parsed.
 */
using System;
using System.IO;
using Brimeto.Brasatec;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Contracts;

namespace App.Variables
{
	[RequestAttribute()]
	internal class SetCollimationRequest:DeviceRequest<SetCollimationRequest>
	{
		private Brimeto.Sally.CameraS.CameraId camera;
		private Brimeto.Types.TD64 first;
		private Brimeto.Types.TD64 second;
		public const byte RequestCode = 19;
		public SetCollimationRequest()
		{
			// A new request holds IllegalCameraId and two default TD64 values until the caller
			// sets them, and these are serialized unchanged otherwise.
			this.camera = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
			this.first = new TD64();
			this.second = new TD64();
		}
		
		/// <summary>
		/// Stores the camera and both values as given, with no range or camera check.
		/// </summary>
		public SetCollimationRequest(Brimeto.Sally.CameraS.CameraId camera,
			Brimeto.Types.TD64 first,
			Brimeto.Types.TD64 second)
		{
			this.camera = camera;
			this.first = first;
			this.second = second;
		}
		
		public Brimeto.Sally.CameraS.CameraId Camera
		{
			get {
				return camera;
			}
			set {
				camera = value;
			}
		}
		
		public Brimeto.Types.TD64 First
		{
			get {
				return first;
			}
			set {
				first = value;
			}
		}
		
		public Brimeto.Types.TD64 Second
		{
			get {
				return second;
			}
			set {
				second = value;
			}
		}
		
		[System.ComponentModel.DefaultValue (false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		public override byte 
                Func_Id
		{
			get
			{
				return RequestCode;
			}
		}

        public override string Func_Name
        {
            get
            {
                return "SetCameraCollimationCalibration";
            }
        }

        public override byte 
                Func_InterfaceId
		{
			get
			{
				return 27;
			}
		}

		
		public override TU16 DefaultTimeOut
		{
			get
			{

				return (TU16)(ushort)0;
			}
		}
        /// <summary>
        /// The wire order is the camera enum, then first, then second; ParseBinaryStream relies on
        /// this order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(camera, writer);
                ((DeviceValueType)this.first).ToBinaryStream(writer);
                ((DeviceValueType)this.second).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
		/// <summary>
		/// Reads the camera, first and second in write order, and sets Parsed only when all three
		/// reads succeed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                camera =  (Brimeto.Sally.CameraS.CameraId)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out first);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out second);

                this.Parsed = ParsedStatus.Parsed;

			}
			catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
			}
		}
	}

	[ResponseAttribute()]
	internal class SetCollimationResponse:DeviceResponse<SetCollimationResponse>
	{
		public const byte ResponseCode = 19;
        public SetCollimationResponse()
		{
		}
		
		[System.ComponentModel.DefaultValue (false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		public override byte 
                Func_Id
		{
			get
			{
				return ResponseCode;
			}
		}

        public override string Func_Name
        {
            get
            {
                return "SetCameraCollimationCalibration";
            }
        }

        public override byte 
                Func_InterfaceId
		{
			get
			{
				return 27;
			}
		}

		
		public override TU16 DefaultTimeOut
		{
			get
			{

				return (TU16)(ushort)0;
			}
		}
		/// <summary>
		/// Writes nothing, so a serialized reply has an empty body.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		/// <summary>
		/// Consumes no bytes from the reader and only records that the reply parsed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                this.Parsed = ParsedStatus.Parsed;

			}
			catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
			}
		}
	}
}
