/*
 * Request that carries a camera id, a center point as two TU16 values and a TU32 sequence, under
 * id 13, which it shares with SetVgaCenterResponse. It reports interface id 27 and a
 * DefaultTimeOut of 2, like the other set-type requests here. The parameterless constructor starts
 * from IllegalCameraId and default wrappers; the other constructor takes all four values at once.
 */
using RWCXWrapper;
using System.ComponentModel;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Request]
	internal class SetVgaCenterRequest : DeviceRequest<SetVgaCenterRequest>
	{
		private CameraId camera;

		/// <summary>
		/// Center coordinates are each a TU16, X here and Y below.
		/// </summary>
		private TU16 centerX;

		private TU16 centerY;

		/// <summary>
		/// TU32 counter carried alongside the center point.
		/// </summary>
		private TU32 sequence;

		public const byte RequestId = 13;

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

		public TU16 CenterX
		{
			get
			{
				return this.centerX;
			}
			set
			{
				this.centerX = value;
			}
		}

		public TU16 CenterY
		{
			get
			{
				return this.centerY;
			}
			set
			{
				this.centerY = value;
			}
		}

		public TU32 Sequence
		{
			get
			{
				return this.sequence;
			}
			set
			{
				this.sequence = value;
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
				return 13;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "SetVgaCenter";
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
				return 2;
			}
		}

		public SetVgaCenterRequest()
		{
			// IllegalCameraId marks the camera as not yet chosen; the numeric fields start as
			// parameterless instances.
			this.camera = CameraId.IllegalCameraId;
			this.centerX = new TU16();
			this.centerY = new TU16();
			this.sequence = new TU32();
		}

		public SetVgaCenterRequest(CameraId camera, TU16 centerX, TU16 centerY, TU32 sequence)
		{
			// Stores the arguments directly; because the setters only store, this is the same as
			// using the properties.
			this.camera = camera;
			this.centerX = centerX;
			this.centerY = centerY;
			this.sequence = sequence;
		}
	}
}
