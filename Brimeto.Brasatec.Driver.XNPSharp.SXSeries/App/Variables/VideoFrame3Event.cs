/*
 * Holds one VideoFrame3 message (function 6, interface 27) and converts it to and from a binary
 * stream. Its eleven fields and their order are those of VideoFrame2Event, except that the seventh
 * field is a ComplexRecord. ToBinaryStream and ParseBinaryStream must keep that order in step,
 * since nothing in either method marks where one field ends. Unlike VideoFrame2Event, this class
 * carries no Obsolete attribute.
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
	/// Func_InterfaceId 27 is shared with VideoFrame2Event and IssueVideoFrame3Event, so only
	/// Func_Id (6 here) tells the three apart.
	/// </summary>
	[DeviceEvent]
	internal class VideoFrame3Event : DeviceEventFromServer<VideoFrame3Event>
	{
		/// <summary>
		/// Matches the literal 6 returned by Func_Id; the getter does not read this constant, so
		/// keep both equal.
		/// </summary>
		public const byte VideoFrame3Id = 6;

		private TU32 _blockId;

		private CameraId _camId;

		private TU32 _frameWidth;

		private TU32 _aFrameSize;

		private TU8 _frameQuality;

		private TU8 _bitsPerPixel;

		private ComplexRecord _optData;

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

		public ComplexRecord Exposure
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
				return 6;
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
				return "VideoFrame3";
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
		/// Starting values before parsing: default-constructed number wrappers, ComplexRecord,
		/// ValueRecord and TBlob, the camera set to CameraId.IllegalCameraId, status Success and
		/// mode CaptureMode.a.
		/// </summary>
		public VideoFrame3Event()
		{
			this._blockId = new TU32();
			this._camId = CameraId.IllegalCameraId;
			this._frameWidth = new TU32();
			this._aFrameSize = new TU32();
			this._frameQuality = new TU8();
			this._bitsPerPixel = new TU8();
			this._optData = new ComplexRecord();
			this._gpsData = new ValueRecord();
			this._video = new TBlob();
			this._videoRequestStatus = RequestStatus.Success;
			this._videoQuality = CaptureMode.a;
		}

		/// <summary>
		/// Assigns each argument directly, without checks, in wire-layout order.
		/// </summary>
		public VideoFrame3Event(TU32 _blockId, CameraId _camId, TU32 _frameWidth, TU32 _aFrameSize, TU8 _frameQuality, TU8 _bitsPerPixel, ComplexRecord _optData, ValueRecord _gpsData, TBlob _video, RequestStatus _videoRequestStatus, CaptureMode _videoQuality)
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
			// Write order is the contract with ParseBinaryStream below; reordering any line breaks
			// every field after it for the reader.
			this._blockId.ToBinaryStream(writer);
			TrblSerializeRoot.WriteEnum<CameraId>(this._camId, writer);
			this._frameWidth.ToBinaryStream(writer);
			this._aFrameSize.ToBinaryStream(writer);
			this._frameQuality.ToBinaryStream(writer);
			this._bitsPerPixel.ToBinaryStream(writer);
			// This is the only field whose type differs from VideoFrame2Event. The ValueRecord,
			// TBlob and enums after it line up only if ComplexRecord reads back exactly what it
			// writes.
			this._optData.ToBinaryStream(writer);
			this._gpsData.ToBinaryStream(writer);
			this._video.ToBinaryStream(writer);
			TrblSerializeRoot.WriteEnum<RequestStatus>(this._videoRequestStatus, writer);
			TrblSerializeRoot.WriteEnum<CaptureMode>(this._videoQuality, writer);
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads mirror the writes in ToBinaryStream one to one. Each UnPack must assign
				// its out field, so success leaves no old value behind.
				Globals.UnPack<TU32>(reader, out this._blockId);
				this._camId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack<TU32>(reader, out this._frameWidth);
				Globals.UnPack<TU32>(reader, out this._aFrameSize);
				Globals.UnPack<TU8>(reader, out this._frameQuality);
				Globals.UnPack<TU8>(reader, out this._bitsPerPixel);
				Globals.UnPack<ComplexRecord>(reader, out this._optData);
				Globals.UnPack<ValueRecord>(reader, out this._gpsData);
				Globals.UnPack<TBlob>(reader, out this._video);
				this._videoRequestStatus = (RequestStatus)TrblSerializeRoot.ReadEnum<RequestStatus>(reader);
				this._videoQuality = (CaptureMode)TrblSerializeRoot.ReadEnum<CaptureMode>(reader);
				// Set only after the final enum has been read without an exception.
				base.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				// Sets ParsingError first, then rethrow keeps the original exception and trace;
				// fields read before the failure keep their new values.
				base.Parsed = ParsedStatus.ParsingError;
				throw;
			}
		}
	}
}
