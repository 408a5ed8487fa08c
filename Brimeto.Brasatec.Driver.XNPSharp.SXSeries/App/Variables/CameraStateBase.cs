/*
 * Abstract base for per-camera state: a camera id, an enabled flag, shot settings and an offset.
 * Construction starts at the illegal camera id, enabled, with a fresh ShotSettings.
 */
using Brimeto.Types;
using CamId = Brimeto.Sally.CameraS.CameraId;

namespace App.Variables
{
	internal abstract class CameraStateBase
	{
		private CamId cameraId;

		private bool isEnabled;

		private ShotSettings shot;

		private TD64 offset;

		public CamId CameraId
		{
			get
			{
				return this.cameraId;
			}
			set
			{
				this.cameraId = value;
			}
		}

		public bool IsEnabled
		{
			get
			{
				return this.isEnabled;
			}
			set
			{
				this.isEnabled = value;
			}
		}

		public ShotSettings Shot
		{
			get
			{
				return this.shot;
			}
			// The setter is private, so the ShotSettings object is fixed at construction, though
			// callers can still change its members.
			private set
			{
				this.shot = value;
			}
		}

		public TD64 Offset
		{
			get
			{
				return offset;
			}
			set
			{
				offset = value;
			}
		}

		protected CameraStateBase()
		{
			this.CameraId = CamId.IllegalCameraId;
			this.IsEnabled = true;
			this.Shot = new ShotSettings();
		}
	}
}
