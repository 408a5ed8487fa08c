/*
 * Request that sends three TD64 exposure values for one camera. ToBinaryStream writes the camera
 * id followed by the first, second and third exposures. ParseBinaryStream reads them back in that
 * same order and sets the base Parsed status. Unlike the collimation and panorama messages, this
 * request and its response report a DefaultTimeOut of 2 rather than 0. Id 12 pairs it with
 * SetSpotExposureResponse.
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
	internal class SetSpotExposureRequest : DeviceRequest<SetSpotExposureRequest>
	{
		private CameraId camera;

		/// <summary>
		/// The three exposures keep their order on the wire: first, second, third.
		/// </summary>
		private TD64 firstExposure;

		private TD64 secondExposure;

		private TD64 thirdExposure;

		/// <summary>
		/// Must match Func_Id and SetSpotExposureResponse.ResponseId.
		/// </summary>
		public const byte RequestId = 12;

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

		public TD64 FirstExposure
		{
			get
			{
				return this.firstExposure;
			}
			set
			{
				this.firstExposure = value;
			}
		}

		public TD64 SecondExposure
		{
			get
			{
				return this.secondExposure;
			}
			set
			{
				this.secondExposure = value;
			}
		}

		public TD64 ThirdExposure
		{
			get
			{
				return this.thirdExposure;
			}
			set
			{
				this.thirdExposure = value;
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
				return 12;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "SetSpotExposure";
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
				// Matches the value in SetSpotExposureResponse.
				return 2;
			}
		}

		public SetSpotExposureRequest()
		{
			// Camera starts as IllegalCameraId, and each exposure as a parameterless TD64.
			this.camera = CameraId.IllegalCameraId;
			this.firstExposure = new TD64();
			this.secondExposure = new TD64();
			this.thirdExposure = new TD64();
		}

		public SetSpotExposureRequest(CameraId camera, TD64 firstExposure, TD64 secondExposure, TD64 thirdExposure)
		{
			// Stores the arguments directly; the setters only store, so this is the same as using
			// the properties.
			this.camera = camera;
			this.firstExposure = firstExposure;
			this.secondExposure = secondExposure;
			this.thirdExposure = thirdExposure;
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Camera id leads, then the exposures in order; ParseBinaryStream reads them in
				// exactly this sequence.
				TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
				this.firstExposure.ToBinaryStream(writer);
				this.secondExposure.ToBinaryStream(writer);
				this.thirdExposure.ToBinaryStream(writer);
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
				// Each UnPack fills its field through out, so if a later read throws, the camera
				// and earlier exposures already hold new values while the later ones keep their
				// old ones.
				Globals.UnPack<TD64>(reader, out this.firstExposure);
				Globals.UnPack<TD64>(reader, out this.secondExposure);
				Globals.UnPack<TD64>(reader, out this.thirdExposure);
				base.Parsed = ParsedStatus.ParseSucceeded;
			}
			catch (Exception)
			{
				// Sets ParseFailed before rethrowing, so a partly updated instance is flagged.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
