/*
 * Holds one function-5 message on interface 27, made of a TU8, a FrameKind2, a CameraId and a
 * TU32, and converts it to and from a binary stream. ToBinaryStream and ParseBinaryStream go
 * through the four fields in the same fixed order, and that order is the wire layout, so change
 * the two methods together.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Sally.CameraS;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[ClientEvent]
	internal class IssueVideoFrame3Event : DeviceEventFromClient<IssueVideoFrame3Event>
	{
		/// <summary>
		/// Holds the same value that Func_Id returns as a literal, so the two must be kept equal by
		/// hand.
		/// </summary>
		public const byte IssueVideoFrame3Id = 5;

		private TU8 _restartVideo;

		private FrameKind2 _vFrame;

		private CameraId _camId;

		private TU32 _destPictureImageSize;

		public TU8 Flags
		{
			get
			{
				return this._restartVideo;
			}
			set
			{
				this._restartVideo = value;
			}
		}

		public FrameKind2 Kind
		{
			get
			{
				return this._vFrame;
			}
			set
			{
				this._vFrame = value;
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

		public TU32 Offset
		{
			get
			{
				return this._destPictureImageSize;
			}
			set
			{
				this._destPictureImageSize = value;
			}
		}

		public override byte Func_Id
		{
			get
			{
				return 5;
			}
		}

		/// <summary>
		/// DefaultValue(false) is only metadata for designers and serializers; the getter itself
		/// always returns false.
		/// </summary>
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
				return "IssueVideoFrame3";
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
		/// State before any parse: number wrappers built by their default constructors,
		/// FrameKind2.a and CameraId.IllegalCameraId.
		/// </summary>
		public IssueVideoFrame3Event()
		{
			this._restartVideo = new TU8();
			this._vFrame = FrameKind2.a;
			this._camId = CameraId.IllegalCameraId;
			this._destPictureImageSize = new TU32();
		}

		public IssueVideoFrame3Event(TU8 _restartVideo, FrameKind2 _vFrame, CameraId _camId, TU32 _destPictureImageSize)
		{
			this._restartVideo = _restartVideo;
			this._vFrame = _vFrame;
			this._camId = _camId;
			this._destPictureImageSize = _destPictureImageSize;
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The reader in ParseBinaryStream expects exactly this sequence: TU8, FrameKind2,
			// CameraId, then TU32.
			this._restartVideo.ToBinaryStream(writer);
			TrblSerializeRoot.WriteEnum<FrameKind2>(this._vFrame, writer);
			TrblSerializeRoot.WriteEnum<CameraId>(this._camId, writer);
			this._destPictureImageSize.ToBinaryStream(writer);
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU8>(reader, out this._restartVideo);
				this._vFrame = (FrameKind2)TrblSerializeRoot.ReadEnum<FrameKind2>(reader);
				this._camId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack<TU32>(reader, out this._destPictureImageSize);
				base.Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				// Records the failure, then rethrows the original exception; fields read before
				// the failing one keep their new values.
				base.Parsed = ParsedStatus.ParsingError;
				throw;
			}
		}
	}
}
