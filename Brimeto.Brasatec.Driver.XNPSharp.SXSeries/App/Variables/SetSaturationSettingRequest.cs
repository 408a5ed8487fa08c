/*
 * Sends an enabled flag, a signed 32-bit level and a camera id for function 7 on interface 51. The
 * wire order is enabled, level, then camera. The first two serialise themselves, while the camera
 * goes through TrblSerializeRoot as an enum. ParseBinaryStream reads them back in exactly that
 * order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Request]
	internal class SetSaturationSettingRequest : DeviceRequest<SetSaturationSettingRequest>
	{
		private TBool enabled;
		private TS32 level;
		private CameraId camera;
		public const byte FunctionId = 7;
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
		public TS32 Level
		{
			get
			{
				return this.level;
			}
			set
			{
				this.level = value;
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
				return 7;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "SetSaturationSetting";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 51;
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
		/// Defaults are enabled true, level 1 and camera IllegalCameraId. A default request
		/// therefore turns the setting on at level 1 but names no valid camera.
		/// </summary>
		public SetSaturationSettingRequest()
		{
			this.enabled = new TBool(true);
			this.level = new TS32(1);
			this.camera = CameraId.IllegalCameraId;
		}
		public SetSaturationSettingRequest(TBool enabled, TS32 level, CameraId camera)
		{
			this.enabled = enabled;
			this.level = level;
			this.camera = camera;
		}
		/// <summary>
		/// The field order here must match ParseBinaryStream, because swapping level and camera
		/// would make each side misread the other's bytes.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.enabled.ToBinaryStream(writer);
				this.level.ToBinaryStream(writer);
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
				// count is ignored. The status becomes Parsed only once all three values are read,
				// otherwise ParseError before the exception is rethrown.
				Globals.UnPack<TBool>(reader, out this.enabled);
				Globals.UnPack<TS32>(reader, out this.level);
				this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}
}
