/*
 * Builds the request that sets the camera transform mode on the device. It carries one
 * CameraTransformMode, written and read as an enum through TrblSerializeRoot. Function id 32 on
 * interface 48 pairs it with SetCameraTransformModeResponse, which carries no data.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner.Windows;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Request]
	internal class SetCameraTransformModeRequest : DeviceRequest<SetCameraTransformModeRequest>
	{
		/// <summary>
		/// Mode to send; it is CameraTransformMode.Update when the object is built with no
		/// argument.
		/// </summary>
		private CameraTransformMode mode;
		public const byte SetCameraTransformModeFuncId = 32;
		public SetCameraTransformModeRequest()
		{
			this.mode = CameraTransformMode.Update;
		}
		public SetCameraTransformModeRequest(CameraTransformMode mode)
		{
			this.mode = mode;
		}
		public CameraTransformMode Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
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
		/// <summary>
		/// Keep this equal to SetCameraTransformModeFuncId and to the response's Func_Id.
		/// </summary>
		public override byte Func_Id
		{
			get
			{
				return 32;
			}
		}
		/// <summary>
		/// The function name at hosted interface level
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return "SetCameraTransformMode";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return 48;
			}
		}
		/// <summary>
		/// The driver protocol function's default timeout in milliseconds
		/// </summary>
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// TrblSerializeRoot.WriteEnum decides how the enum is encoded, so ParseBinaryStream must
		/// use the matching ReadEnum with the same type argument.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<CameraTransformMode>(this.mode, writer);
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
				// ReadEnum's result is cast back to CameraTransformMode before it is stored; count
				// is ignored.
				this.mode = (CameraTransformMode)TrblSerializeRoot.ReadEnum<CameraTransformMode>(reader);
				base.Parsed = ParsedStatus.ParseSucess;
			}
			catch (Exception)
			{
				// Parsed is set to failed before the read error goes on to the caller.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
