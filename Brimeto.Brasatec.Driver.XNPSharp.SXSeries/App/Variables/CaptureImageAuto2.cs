/*
 * Defines the request and reply for CaptureImageAuto2, which share code 21 and interface 27. The
 * request carries only a camera id, written and read as an enum through CalrivoSerializeRoot. The
 * response carries a file name, a file area enum and two record objects, written and read in one
 * fixed order. Each ParseBinaryStream sets Parsed only after every field is read, and sets Failed
 * before rethrowing when a read throws.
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
	internal class CaptureAutoRequest:DeviceRequest<CaptureAutoRequest>
	{
		private Brimeto.Sally.CameraS.CameraId camera;
		public const byte RequestCode = 21;
		public CaptureAutoRequest()
		{
			// A new request holds IllegalCameraId until Camera is set, and ToBinaryStream sends
			// that value unchanged if the caller never sets it.
			this.camera = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
		}
		
		public CaptureAutoRequest(Brimeto.Sally.CameraS.CameraId camera)
		{
			this.camera = camera;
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
                return "CaptureImageAuto2";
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

				return (TU16)(ushort)10;
			}
		}
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The camera is the only payload, so the request body is a single enum encoding.
                CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(camera, writer);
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
                // ReadEnum's result is cast back to CameraId, and this is the only value taken
                // from the reader.
                camera =  (Brimeto.Sally.CameraS.CameraId)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);

                this.Parsed = ParsedStatus.Parsed;

			}
			catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
			}
		}
	}

	/// <summary>
	/// Reply to an automatic capture, with file name, file area, header and extra records, written
	/// and read in that order.
	/// </summary>
	[ResponseAttribute()]
	internal class CaptureAutoResponse:DeviceResponse<CaptureAutoResponse>
	{
		private Brimeto.Types.TStringA fileName;
		private Brimeto.Core.FileTransfer.FileArea fileArea;
		private ComplexRecord headerInfo;
		private ValueRecord extraInfo;
		public const byte ResponseCode = 21;
		/// <summary>
		/// Defaults are an empty string, the zero value of FileArea and fresh records, so
		/// ToBinaryStream has non-null records to call on a new instance.
		/// </summary>
		public CaptureAutoResponse()
		{
			this.fileName = new TStringA();
			this.fileArea = default(Brimeto.Core.FileTransfer.FileArea);
			this.headerInfo = new ComplexRecord();
			this.extraInfo = new ValueRecord();
		}
		
		/// <summary>
		/// Arguments are stored as given. A null headerInfo or extraInfo makes ToBinaryStream throw
		/// a NullReferenceException partway through, after the earlier fields are already written.
		/// </summary>
		public CaptureAutoResponse(Brimeto.Types.TStringA fileName,
			Brimeto.Core.FileTransfer.FileArea fileArea,
			ComplexRecord headerInfo,
			ValueRecord extraInfo)
		{
			this.fileName = fileName;
			this.fileArea = fileArea;
			this.headerInfo = headerInfo;
			this.extraInfo = extraInfo;
		}
		
		public Brimeto.Types.TStringA FileName
		{
			get {
				return fileName;
			}
			set {
				fileName = value;
			}
		}
		
		public Brimeto.Core.FileTransfer.FileArea FileArea
		{
			get {
				return fileArea;
			}
			set {
				fileArea = value;
			}
		}
		
		public ComplexRecord HeaderInfo
		{
			get {
				return headerInfo;
			}
			set {
				headerInfo = value;
			}
		}
		
		public ValueRecord ExtraInfo
		{
			get {
				return extraInfo;
			}
			set {
				extraInfo = value;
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
				return ResponseCode;
			}
		}

        public override string Func_Name
        {
            get
            {
                return "CaptureImageAuto2";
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

				return (TU16)(ushort)10;
			}
		}
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)this.fileName).ToBinaryStream(writer);
                // The file area is the one field that goes through the enum helper rather than a
                // DeviceValueType cast.
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(fileArea, writer);
                this.headerInfo.ToBinaryStream(writer);
                // The extra record is written last, so it is also read last in ParseBinaryStream.
                this.extraInfo.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
		/// <summary>
		/// Reads the name, area, header and extra record in write order. Each read starts where the
		/// previous one stopped, so reordering either side misaligns every later field.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out fileName);;
                fileArea =  (Brimeto.Core.FileTransfer.FileArea)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                Brimeto.Types.Globals.UnPack<ComplexRecord>(reader, out headerInfo);;
                Brimeto.Types.Globals.UnPack<ValueRecord>(reader, out extraInfo);;

                // This line is reached only after all four reads succeed, so a failure in any of
                // them leaves the status Failed through the catch.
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
