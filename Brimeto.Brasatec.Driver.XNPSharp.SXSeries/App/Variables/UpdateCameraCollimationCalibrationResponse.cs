/*
 * Acknowledgement for UpdateCameraCollimationCalibrationRequest, paired with it by id 17, the same
 * name, interface id 27 and DefaultTimeOut of 0. It has no payload: nothing is written and nothing
 * is read.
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
	internal class UpdateCameraCollimationCalibrationResponse : DeviceResponse<UpdateCameraCollimationCalibrationResponse>
	{
		/// <summary>
		/// Equal to UpdateCameraCollimationCalibrationRequest.RequestId and Func_Id.
		/// </summary>
		public const byte ResponseId = 17;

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
				return 17;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "UpdateCameraCollimationCalibration";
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

		/// <summary>
		/// Empty because the acknowledgement has no fields to serialize.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Success is recorded without touching the reader; count is ignored.
				base.Parsed = ParsedStatus.ParseSucceeded;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
