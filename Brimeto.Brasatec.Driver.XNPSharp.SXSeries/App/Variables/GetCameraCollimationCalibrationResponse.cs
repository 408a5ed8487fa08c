/*
 * Reply that carries a camera's collimation calibration as two TD64 values, X then Y. It shares id
 * 15, name and interface id with GetCameraCollimationCalibrationRequest, which pairs the two.
 * ParseBinaryStream unpacks X and then Y, the same order ToBinaryStream writes them, and sets the
 * base Parsed status to succeeded or failed.
 */
using RWCXWrapper;
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Response]
	internal class GetCameraCollimationCalibrationResponse : DeviceResponse<GetCameraCollimationCalibrationResponse>
	{
		private TD64 collimationX;

		private TD64 collimationY;

		public const byte RequestId = 15;

		public TD64 CollimationX
		{
			get
			{
				return this.collimationX;
			}
			set
			{
				this.collimationX = value;
			}
		}

		public TD64 CollimationY
		{
			get
			{
				return this.collimationY;
			}
			set
			{
				this.collimationY = value;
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

		public GetCameraCollimationCalibrationResponse()
		{
			// Both components start from a TD64 default before any reply is parsed.
			this.collimationX = new TD64(0.0);
			this.collimationY = new TD64();
		}

		public GetCameraCollimationCalibrationResponse(TD64 collimationX, TD64 collimationY)
		{
			this.CollimationX = collimationX;
			this.CollimationY = collimationY;
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// X is written before Y; parsing relies on this order.
				this.collimationX.ToBinaryStream(writer);
				this.collimationY.ToBinaryStream(writer);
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
				// UnPack writes straight into the field through out, so if reading Y throws, X
				// already holds the newly read value.
				Globals.UnPack<TD64>(reader, out this.collimationX);
				Globals.UnPack<TD64>(reader, out this.collimationY);
				base.Parsed = ParsedStatus.ParseSucceeded;
			}
			catch (Exception)
			{
				// Leaves ParseFailed set for callers that inspect the instance after catching.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
