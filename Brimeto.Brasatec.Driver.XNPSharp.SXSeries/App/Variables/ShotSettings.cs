/*
 * Plain holder for one shot's exposure, gain, profile angles and auto flag, with no checks on any
 * value.
 */
namespace App.Variables
{
	internal class ShotSettings
	{
		private float exposure;

		private uint gain;

		private AngleTripleValue profile;

		private bool isAuto;

		public float Exposure
		{
			get
			{
				return this.exposure;
			}
			set
			{
				this.exposure = value;
			}
		}

		public uint Gain
		{
			get
			{
				return this.gain;
			}
			set
			{
				this.gain = value;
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

		public bool IsAuto
		{
			get
			{
				return this.isAuto;
			}
			set
			{
				this.isAuto = value;
			}
		}

		/// <summary>
		/// Leaves every field at its default: exposure 0, gain 0, IsAuto false, and Profile null
		/// until it is assigned.
		/// </summary>
		public ShotSettings()
		{
		}
	}
}
