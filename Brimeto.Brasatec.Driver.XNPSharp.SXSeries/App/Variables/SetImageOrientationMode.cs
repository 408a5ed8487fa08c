/*
 * Defines the request and reply for SetImageOrientationMode under code 20 on interface 27. The
 * request holds a camera id and an ImageOrientationMode, and both are written and read as enums
 * through CalrivoSerializeRoot in that order. The reply carries no data: serializing it writes
 * nothing, and parsing it reads nothing before marking it Parsed.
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
	internal class SetOrientationModeRequest:DeviceRequest<SetOrientationModeRequest>
	{
		private Brimeto.Sally.CameraS.CameraId camera;
		private ImageOrientationMode orientationMode;
		public const byte RequestCode = 20;
		public SetOrientationModeRequest()
		{
			// Defaults to IllegalCameraId and DefaultUp. A request sent without setting Camera
			// still carries that placeholder camera.
			this.camera = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
			this.orientationMode = ImageOrientationMode.DefaultUp;
		}
		
		/// <summary>
		/// Both values are stored as given, with no check that the camera is legal.
		/// </summary>
		public SetOrientationModeRequest(Brimeto.Sally.CameraS.CameraId camera,
			ImageOrientationMode orientationMode)
		{
			this.camera = camera;
			this.orientationMode = orientationMode;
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
		
		public ImageOrientationMode OrientationMode
		{
			get {
				return orientationMode;
			}
			set {
				orientationMode = value;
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
                return "SetImageOrientationMode";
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
        /// The body is two enum encodings, the camera followed by the orientation mode.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(camera, writer);
                CalrivoSerializeRoot.WriteEnum<ImageOrientationMode>(orientationMode, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
		/// <summary>
		/// Each ReadEnum result is cast back to its own enum type. The camera must be read first,
		/// since reading orientation first would swap the two values.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                camera =  (Brimeto.Sally.CameraS.CameraId)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                orientationMode =  (ImageOrientationMode)CalrivoSerializeRoot.ReadEnum<ImageOrientationMode>(reader);

                // This is reached only when both enum reads succeed.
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
	internal class SetOrientationModeResponse:DeviceResponse<SetOrientationModeResponse>
	{
		public const byte ResponseCode = 20;
        public SetOrientationModeResponse()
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
                return "SetImageOrientationMode";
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
		/// Writes nothing, because this reply has no fields.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		/// <summary>
		/// Consumes no bytes from the reader and only sets Parsed.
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
