/*
 * Request that sends a camera id with an initial and an updated TwoPointValue calibration. Its
 * layout matches CalculateCameraCollimationCalibrationRequest: camera id, then the first
 * calibration, then the second. ParseBinaryStream reads those three in the same order, fills the
 * calibration fields directly through UnPack, and sets the base Parsed status. Id 17 links it with
 * UpdateCameraCollimationCalibrationResponse.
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
	internal class UpdateCameraCollimationCalibrationRequest : DeviceRequest<UpdateCameraCollimationCalibrationRequest>
	{
		private CameraId camera;

		/// <summary>
		/// Written and read before updatedCalibration; swapping the two on one side only would
		/// exchange them on the other.
		/// </summary>
		private TwoPointValue initialCalibration;

		private TwoPointValue updatedCalibration;

		public const byte RequestId = 17;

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

		public TwoPointValue InitialCalibration
		{
			get
			{
				return this.initialCalibration;
			}
			set
			{
				this.initialCalibration = value;
			}
		}

		public TwoPointValue UpdatedCalibration
		{
			get
			{
				return this.updatedCalibration;
			}
			set
			{
				this.updatedCalibration = value;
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
				// Same as its response and the other collimation messages in this set.
				return 0;
			}
		}

		public UpdateCameraCollimationCalibrationRequest()
		{
			// Starts the camera at IllegalCameraId and gives each calibration a new TwoPointValue.
			this.camera = CameraId.IllegalCameraId;
			this.initialCalibration = new TwoPointValue();
			this.updatedCalibration = new TwoPointValue();
		}

		public UpdateCameraCollimationCalibrationRequest(CameraId camera, TwoPointValue initialCalibration, TwoPointValue updatedCalibration)
		{
			// Routed through the properties; since the setters only store, this equals direct
			// assignment.
			this.Camera = camera;
			this.InitialCalibration = initialCalibration;
			this.UpdatedCalibration = updatedCalibration;
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Order here defines the wire layout that ParseBinaryStream below reads back.
				TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
				this.initialCalibration.ToBinaryStream(writer);
				this.updatedCalibration.ToBinaryStream(writer);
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
				this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				// UnPack writes into the fields through out, so if the updated calibration fails
				// to read, the camera and initial calibration already hold the new values.
				Globals.UnPack<TwoPointValue>(reader, out this.initialCalibration);
				Globals.UnPack<TwoPointValue>(reader, out this.updatedCalibration);
				base.Parsed = ParsedStatus.ParseSucceeded;
			}
			catch (Exception)
			{
				// Flags the instance as failed before the original exception propagates.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
