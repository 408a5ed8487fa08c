/*
 * Holds one VideoFrame2 message (function 4, interface 27) of eleven fields and converts it to and
 * from a binary stream. The fields are three TU32 values, a CameraId, two TU8 values, an
 * ExtendedStatusRecord, a ValueRecord, a TBlob and two trailing enums. ToBinaryStream and
 * ParseBinaryStream go through them in one fixed order, and that order is the whole wire layout.
 * Neither method writes or checks a length or version. The class is marked obsolete, and
 * VideoFrame3Event repeats this layout with a ComplexRecord in place of the ExtendedStatusRecord.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Sally.CameraS;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;

namespace App.Variables
{
	/// <summary>
	/// The Obsolete attribute has no message and no error flag, so code that uses this class still
	/// compiles, with a warning.
	/// </summary>
	[DeviceEvent]
	[Obsolete]
	internal class VideoFrame2Event : DeviceEventFromServer<VideoFrame2Event>
	{
		/// <summary>
		/// Matches the literal 4 that Func_Id returns; the getter does not read this constant.
		/// </summary>
		public const byte VideoFrame2Id = 4;

		private TU32 _blockId;

		private CameraId _camId;

		private TU32 _frameWidth;

		private TU32 _aFrameSize;

		private TU8 _frameQuality;

		private TU8 _bitsPerPixel;

		private ExtendedStatusRecord _optData;

		private ValueRecord _gpsData;

		private TBlob _video;

		private RequestStatus _videoRequestStatus;

		private CaptureMode _videoQuality;

		public TU32 Timestamp
		{
			get
			{
				return this._blockId;
			}
			set
			{
				this._blockId = value;
			}
		}

		public CameraId Camera
		{
			get
			{
				return this._camId;
			}
			set
			{
				this._camId = value;
			}
		}

		public TU32 Sequence
		{
			get
			{
				return this._frameWidth;
			}
			set
			{
				this._frameWidth = value;
			}
		}

		public TU32 Offset
		{
			get
			{
				return this._aFrameSize;
			}
			set
			{
				this._aFrameSize = value;
			}
		}

		public TU8 Flags
		{
			get
			{
				return this._frameQuality;
			}
			set
			{
				this._frameQuality = value;
			}
		}

		public TU8 Quality
		{
			get
			{
				return this._bitsPerPixel;
			}
			set
			{
				this._bitsPerPixel = value;
			}
		}

		public ExtendedStatusRecord ExposureInfo
		{
			get
			{
				return this._optData;
			}
			set
			{
				this._optData = value;
			}
		}

		public ValueRecord ImageInfo
		{
			get
			{
				return this._gpsData;
			}
			set
			{
				this._gpsData = value;
			}
		}

		public TBlob Payload
		{
			get
			{
				return this._video;
			}
			set
			{
				this._video = value;
			}
		}

		public RequestStatus Status
		{
			get
			{
				return this._videoRequestStatus;
			}
			set
			{
				this._videoRequestStatus = value;
			}
		}

		public CaptureMode Mode
		{
			get
			{
				return this._videoQuality;
			}
			set
			{
				this._videoQuality = value;
			}
		}

		public override byte Func_Id
		{
			get
			{
				return 4;
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "VideoFrame2";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return 27;
			}
		}

		/// <summary>
		/// Defaults used until ParseBinaryStream overwrites them: default-constructed numbers,
		/// records and blob, CameraId.IllegalCameraId, RequestStatus.Success and CaptureMode.a.
		/// </summary>
		public VideoFrame2Event()
		{
			this._blockId = new TU32();
			this._camId = CameraId.IllegalCameraId;
			this._frameWidth = new TU32();
			this._aFrameSize = new TU32();
			this._frameQuality = new TU8();
			this._bitsPerPixel = new TU8();
			this._optData = new ExtendedStatusRecord();
			this._gpsData = new ValueRecord();
			this._video = new TBlob();
			this._videoRequestStatus = RequestStatus.Success;
			this._videoQuality = CaptureMode.a;
		}

		/// <summary>
		/// Stores each argument as given, with no checks; the parameter order follows the wire
		/// layout.
		/// </summary>
		public VideoFrame2Event(TU32 _blockId, CameraId _camId, TU32 _frameWidth, TU32 _aFrameSize, TU8 _frameQuality, TU8 _bitsPerPixel, ExtendedStatusRecord _optData, ValueRecord _gpsData, TBlob _video, RequestStatus _videoRequestStatus, CaptureMode _videoQuality)
		{
			this._blockId = _blockId;
			this._camId = _camId;
			this._frameWidth = _frameWidth;
			this._aFrameSize = _aFrameSize;
			this._frameQuality = _frameQuality;
			this._bitsPerPixel = _bitsPerPixel;
			this._optData = _optData;
			this._gpsData = _gpsData;
			this._video = _video;
			this._videoRequestStatus = _videoRequestStatus;
			this._videoQuality = _videoQuality;
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			// Must match ParseBinaryStream field for field; moving one write shifts every later
			// field on the reading side.
			this._blockId.ToBinaryStream(writer);
			TrblSerializeRoot.WriteEnum<CameraId>(this._camId, writer);
			this._frameWidth.ToBinaryStream(writer);
			this._aFrameSize.ToBinaryStream(writer);
			this._frameQuality.ToBinaryStream(writer);
			this._bitsPerPixel.ToBinaryStream(writer);
			this._optData.ToBinaryStream(writer);
			this._gpsData.ToBinaryStream(writer);
			// The payload is not last, so RequestStatus and CaptureMode line up on read only if
			// the blob reads back exactly the bytes it writes here.
			this._video.ToBinaryStream(writer);
			TrblSerializeRoot.WriteEnum<RequestStatus>(this._videoRequestStatus, writer);
			TrblSerializeRoot.WriteEnum<CaptureMode>(this._videoQuality, writer);
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Because each field is passed as an out argument, UnPack must assign it, so a
				// successful parse replaces all constructor or earlier values in wire order.
				Globals.UnPack<TU32>(reader, out this._blockId);
				this._camId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack<TU32>(reader, out this._frameWidth);
				Globals.UnPack<TU32>(reader, out this._aFrameSize);
				Globals.UnPack<TU8>(reader, out this._frameQuality);
				Globals.UnPack<TU8>(reader, out this._bitsPerPixel);
				Globals.UnPack<ExtendedStatusRecord>(reader, out this._optData);
				Globals.UnPack<ValueRecord>(reader, out this._gpsData);
				Globals.UnPack<TBlob>(reader, out this._video);
				this._videoRequestStatus = (RequestStatus)TrblSerializeRoot.ReadEnum<RequestStatus>(reader);
				this._videoQuality = (CaptureMode)TrblSerializeRoot.ReadEnum<CaptureMode>(reader);
				// Reached only when all eleven fields were read without an exception.
				base.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				// Marks the failure and rethrows the original exception with its stack trace;
				// fields parsed before the failing one stay overwritten.
				base.Parsed = ParsedStatus.ParsingError;
				throw;
			}
		}
	}
}
