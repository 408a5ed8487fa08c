/*
 * Pairs a camera id with a rotation value for function 8 on interface 51 and serialises both as
 * enums through TrblSerializeRoot, camera first. ParseBinaryStream reads them back in that same
 * order. Together the two methods define the wire layout, so they must change together.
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
	internal class SetImageRotationRequest : DeviceRequest<SetImageRotationRequest>
	{
		private CameraId camera;
		private ImageRotation rotation;
		public const byte FunctionId = 8;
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
		public ImageRotation Rotation
		{
			get
			{
				return this.rotation;
			}
			set
			{
				this.rotation = value;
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
				return 8;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "SetImageRotation";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 51;
			}
		}
		/// <summary>
		/// A timeout of 0, the same as the saturation and white-balance requests. How 0 is treated
		/// is up to whatever reads DefaultTimeOut.
		/// </summary>
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}
		public SetImageRotationRequest()
		{
			// The default camera is IllegalCameraId, so a request built without arguments names no
			// valid camera until Camera is set.
			this.camera = CameraId.IllegalCameraId;
			this.rotation = ImageRotation.Default;
		}
		public SetImageRotationRequest(CameraId camera, ImageRotation rotation)
		{
			this.camera = camera;
			this.rotation = rotation;
		}
		/// <summary>
		/// Camera must precede rotation here, matching the read order in ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
				TrblSerializeRoot.WriteEnum<ImageRotation>(this.rotation, writer);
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
				// Each ReadEnum result is cast back to its enum type, and count is not used. The
				// status becomes Parsed only after both reads succeed, otherwise ParseError before
				// the rethrow.
				this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				this.rotation = (ImageRotation)TrblSerializeRoot.ReadEnum<ImageRotation>(reader);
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
