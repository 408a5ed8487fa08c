/*
 * Holds the adjustable settings of one camera, identified by its CamId. Brightness and sharpness
 * are range-checked when assigned through their properties, and the constructor gives every field
 * a starting value.
 */
using System;
using Brimeto.Types;
using CamId = Brimeto.Sally.CameraS.CameraId;

namespace App.Variables
{
	internal class CameraConfiguration
	{
		private TS16 brightness;

		private TU16 sharpness;

		private TD32 threshold;

		private bool isLocked;

		private AngleTripleValue profile;

		private TU32 timeout;

		private CamId cameraId;

		private WhiteBalanceMode2 pipeline;

		public TD32 Threshold
		{
			get
			{
				return this.threshold;
			}
			set
			{
				this.threshold = value;
			}
		}

		public bool IsLocked
		{
			get
			{
				return this.isLocked;
			}
			set
			{
				this.isLocked = value;
			}
		}

		public AngleTripleValue Profile
		{
			get
			{
				return this.profile;
			}
			set
			{
				this.profile = value;
			}
		}

		public TU32 Timeout
		{
			get
			{
				return this.timeout;
			}
			set
			{
				this.timeout = value;
			}
		}

		public CamId CameraId
		{
			get
			{
				return cameraId;
			}
			set
			{
				cameraId = value;
			}
		}

		public TS16 Brightness
		{
			get
			{
				return this.brightness;
			}
			set
			{
				// Inclusive check on the signed value: -10 and 10 are accepted, while -11 or 11
				// throw and leave the stored brightness unchanged.
				if ((short)value < -10 || (short)value > 10)
				{
					throw new ArgumentOutOfRangeException("value", "Brightness must be between -10 and 10");
				}
				this.brightness = value;
			}
		}

		public TU16 Sharpness
		{
			get
			{
				return this.sharpness;
			}
			set
			{
				// The value is unsigned, so only the upper bound needs checking: 0 through 5 pass,
				// and 6 throws before anything is stored.
				if ((ushort)value > 5)
				{
					throw new ArgumentOutOfRangeException("value", "Sharpness must be between 0 and 5");
				}
				this.sharpness = value;
			}
		}

		public WhiteBalanceMode2 Pipeline
		{
			get
			{
				return this.pipeline;
			}
			set
			{
				this.pipeline = value;
			}
		}

		public CameraConfiguration(CamId cameraId)
		{
			this.CameraId = cameraId;
			// These fields are written directly rather than through the checked setters; 0 lies
			// inside both ranges, so the invariants still hold.
			this.brightness = 0;
			this.sharpness = 0;
			this.Timeout = 100u;
			this.Threshold = 0.01f;
			this.IsLocked = true;
			this.Pipeline = WhiteBalanceMode2.Auto;
			this.Profile = new AngleTripleValue();
			// Profile returns the instance just assigned, so these three writes change that stored
			// object and leave all three angles at 1.
			this.Profile.AngleOne = 1f;
			this.Profile.AngleTwo = 1f;
			this.Profile.AngleThree = 1f;
		}
	}
}
