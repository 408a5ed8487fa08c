/*
 * Request that turns panorama mode on or off for one camera. Its payload is a TBool flag followed
 * by the camera id. ToBinaryStream and ParseBinaryStream use that same order, so changing it on
 * one side alone would make the other side read the camera from the flag's bytes. Id 16 links it
 * with SetPanoramaModeResponse.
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
	internal class SetPanoramaModeRequest : DeviceRequest<SetPanoramaModeRequest>
	{
		/// <summary>
		/// Serialized first, before the camera.
		/// </summary>
		private TBool enabled;

		private CameraId camera;

		public const byte RequestId = 16;

		public TBool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
			}
		}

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
				return 16;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "SetPanoramaMode";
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

		public SetPanoramaModeRequest()
		{
			// Flag starts as a parameterless TBool and the camera as IllegalCameraId.
			this.enabled = new TBool();
			this.camera = CameraId.IllegalCameraId;
		}

		public SetPanoramaModeRequest(TBool enabled, CameraId camera)
		{
			this.Enabled = enabled;
			this.Camera = camera;
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Flag comes first here, whereas the other requests in this set that carry a
				// camera write the camera first.
				this.enabled.ToBinaryStream(writer);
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
				// Fills the field through out; if the camera read that follows throws, the flag
				// keeps the value just read.
				Globals.UnPack<TBool>(reader, out this.enabled);
				this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				base.Parsed = ParsedStatus.ParseSucceeded;
			}
			catch (Exception)
			{
				// Marks the parse failed, then rethrows the original exception.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
