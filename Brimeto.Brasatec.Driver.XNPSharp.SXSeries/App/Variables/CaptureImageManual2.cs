/*
 * Defines the request and reply for CaptureImageManual2, which share code 22 and interface 27. The
 * request carries a camera id, a sync time, a TD32 scale, a TU32 delay and an angle triple. Its
 * ToBinaryStream and ParseBinaryStream walk those five fields in the same order, so a change to
 * one side needs the same change on the other. The response returns a file name, a file area and a
 * header record, laid out like the CaptureImageAuto2 reply without its trailing extra record. Each
 * parser marks Parsed only after every field is read, and marks Failed before rethrowing
 * otherwise.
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
	internal class CaptureManualRequest:DeviceRequest<CaptureManualRequest>
	{
		private Brimeto.Sally.CameraS.CameraId camera;
		private Brimeto.Core.CommonTypes.TSyncTime syncTime;
		private Brimeto.Types.TD32 scale;
		private Brimeto.Types.TU32 delay;
		private AngleTripleValue manualSettings;
		public const byte RequestCode = 22;
		/// <summary>
		/// Defaults are IllegalCameraId for the camera, 1 for scale, 100 for delay, and empty sync
		/// time and angle values. Any of these that the caller leaves unchanged are sent exactly as
		/// they are.
		/// </summary>
		public CaptureManualRequest()
		{
			this.camera = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
			this.syncTime = new Brimeto.Core.CommonTypes.TSyncTime();
			this.scale = new TD32(1);
			this.delay = new TU32(100);
			this.manualSettings = new AngleTripleValue();
		}
		
		/// <summary>
		/// Arguments are assigned directly. A null manualSettings makes ToBinaryStream throw only
		/// at the last field, after the first four fields are already in the stream.
		/// </summary>
		public CaptureManualRequest(Brimeto.Sally.CameraS.CameraId camera,
			Brimeto.Core.CommonTypes.TSyncTime syncTime,
			Brimeto.Types.TD32 scale,
			Brimeto.Types.TU32 delay,
			AngleTripleValue manualSettings)
		{
			this.camera = camera;
			this.syncTime = syncTime;
			this.scale = scale;
			this.delay = delay;
			this.manualSettings = manualSettings;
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
		
		public Brimeto.Core.CommonTypes.TSyncTime SyncTime
		{
			get {
				return syncTime;
			}
			set {
				syncTime = value;
			}
		}
		
		public Brimeto.Types.TD32 Scale
		{
			get {
				return scale;
			}
			set {
				scale = value;
			}
		}
		
		public Brimeto.Types.TU32 Delay
		{
			get {
				return delay;
			}
			set {
				delay = value;
			}
		}
		
		public AngleTripleValue ManualSettings
		{
			get {
				return manualSettings;
			}
			set {
				manualSettings = value;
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
                return "CaptureImageManual2";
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
                // The camera uses the enum helper, while sync time, scale and delay use their
                // DeviceValueType serializers and the angle triple uses its own ToBinaryStream.
                CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(camera, writer);
                ((DeviceValueType)this.syncTime).ToBinaryStream(writer);
                ((DeviceValueType)this.scale).ToBinaryStream(writer);
                ((DeviceValueType)delay).ToBinaryStream(writer);
                // The angle triple comes last on the wire, matching the final UnPack in
                // ParseBinaryStream.
                this.manualSettings.ToBinaryStream(writer);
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
                // The camera is read first because the writer puts it first. Each following UnPack
                // then advances the reader past its own field.
                camera =  (Brimeto.Sally.CameraS.CameraId)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                Brimeto.Types.Globals.UnPack<Brimeto.Core.CommonTypes.TSyncTime>(reader, out syncTime);;
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD32>(reader, out scale);;
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out delay);;
                // The five reads must stay in write order, or the scale, delay and angle values
                // land in the wrong fields.
                Brimeto.Types.Globals.UnPack<AngleTripleValue>(reader, out manualSettings);;

                // This is reached only if all five reads succeed.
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
	internal class CaptureManualResponse:DeviceResponse<CaptureManualResponse>
	{
		private Brimeto.Types.TStringA fileName;
		private Brimeto.Core.FileTransfer.FileArea fileArea;
		private ComplexRecord headerInfo;
		public const byte ResponseCode = 22;
		/// <summary>
		/// A new reply holds an empty name, the zero FileArea value and a fresh header record.
		/// </summary>
		public CaptureManualResponse()
		{
			this.fileName = new TStringA();
			this.fileArea = default(Brimeto.Core.FileTransfer.FileArea);
			this.headerInfo = new ComplexRecord();
		}
		
		/// <summary>
		/// A null headerInfo passed here makes ToBinaryStream throw after the name and area are
		/// already written.
		/// </summary>
		public CaptureManualResponse(Brimeto.Types.TStringA fileName,
			Brimeto.Core.FileTransfer.FileArea fileArea,
			ComplexRecord headerInfo)
		{
			this.fileName = fileName;
			this.fileArea = fileArea;
			this.headerInfo = headerInfo;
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
                return "CaptureImageManual2";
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
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(fileArea, writer);
                this.headerInfo.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
		/// <summary>
		/// Reads exactly three fields in write order: name, area, then header.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out fileName);;
                fileArea =  (Brimeto.Core.FileTransfer.FileArea)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                Brimeto.Types.Globals.UnPack<ComplexRecord>(reader, out headerInfo);;

                // This is set only after the header record is unpacked; any earlier throw goes to
                // the catch and leaves the status Failed.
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
