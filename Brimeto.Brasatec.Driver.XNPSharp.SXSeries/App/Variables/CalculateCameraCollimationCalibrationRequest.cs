/*
 * Builds the message that asks the device to calculate a collimation calibration for one camera,
 * from a camera id and two TwoPointValue calibrations. Callers fill it through either constructor
 * or the setters. ToBinaryStream then writes the camera id, the input calibration and the result
 * calibration, in that fixed order, which any reader of the bytes has to follow.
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
	internal class CalculateCameraCollimationCalibrationRequest : DeviceRequest<CalculateCameraCollimationCalibrationRequest>
	{
		/// <summary>
		/// Written first on the wire, ahead of both calibrations.
		/// </summary>
		private CameraId camera;

		private TwoPointValue inputCalibration;

		private TwoPointValue resultCalibration;

		public const byte RequestId = 18;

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

		public TwoPointValue InputCalibration
		{
			get
			{
				return this.inputCalibration;
			}
			set
			{
				this.inputCalibration = value;
			}
		}

		public TwoPointValue ResultCalibration
		{
			get
			{
				return this.resultCalibration;
			}
			set
			{
				this.resultCalibration = value;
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
				// Must equal RequestId; interface id 27 is the same for every message in this set.
				return 18;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "CalculateCameraCollimationCalibration";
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

		public CalculateCameraCollimationCalibrationRequest()
		{
			// Starts the camera at IllegalCameraId instead of a real camera, and gives each
			// calibration a new TwoPointValue.
			this.camera = CameraId.IllegalCameraId;
			this.inputCalibration = new TwoPointValue();
			this.resultCalibration = new TwoPointValue();
		}

		public CalculateCameraCollimationCalibrationRequest(CameraId camera, TwoPointValue inputCalibration, TwoPointValue resultCalibration)
		{
			// Goes through the properties, whose setters only store, so this equals assigning the
			// fields.
			this.Camera = camera;
			this.InputCalibration = inputCalibration;
			this.ResultCalibration = resultCalibration;
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
				this.inputCalibration.ToBinaryStream(writer);
				this.resultCalibration.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// Bare throw rethrows the write failure to the caller with its original stack
				// trace.
				throw;
			}
		}
	}
}
