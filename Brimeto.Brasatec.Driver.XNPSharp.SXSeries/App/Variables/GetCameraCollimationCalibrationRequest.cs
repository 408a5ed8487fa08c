/*
 * Request naming the camera whose collimation calibration should be read back; the camera id is
 * its whole payload. ToBinaryStream and ParseBinaryStream write and read that one enum through
 * TrblSerializeRoot, so the two mirror each other. Id 15 pairs it with
 * GetCameraCollimationCalibrationResponse.
 */
using RWCXWrapper;
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Request]
	internal class GetCameraCollimationCalibrationRequest : DeviceRequest<GetCameraCollimationCalibrationRequest>
	{
		private CameraId camera;

		public const byte RequestId = 15;

		public CameraId Camera
		{
			get
			{
				return this.camera;
			}
			set
			{
				this.camera = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		public override byte Func_Id
		{
			get
			{
				return 15;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "GetCameraCollimationCalibration";
			}
		}

		public override byte Func_InterfaceId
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
				return 0;
			}
		}

		public GetCameraCollimationCalibrationRequest()
		{
			// IllegalCameraId stands in until a camera is assigned.
			this.camera = CameraId.IllegalCameraId;
		}

		public GetCameraCollimationCalibrationRequest(CameraId camera)
		{
			this.Camera = camera;
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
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
				// Exactly one CameraId enum is read; count plays no part.
				this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				base.Parsed = ParsedStatus.ParseSucceeded;
			}
			catch (Exception)
			{
				// Records ParseFailed before rethrowing, so a caller that catches the exception
				// still sees the failed state on this instance.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
