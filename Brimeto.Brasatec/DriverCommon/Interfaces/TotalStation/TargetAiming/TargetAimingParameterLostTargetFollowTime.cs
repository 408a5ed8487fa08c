/*
 * Holds how long, in seconds as the messages state, aiming keeps following a lost target, together
 * with its allowed range. With the two-argument constructor, bounds are set once and each
 * assignment is range-checked. The one-argument constructor leaves both bounds at 0.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming
{
	/// <summary>
	/// Defines the target aiming parameter lost target follow time
	/// </summary>
	public class TargetAimingParameterLostTargetFollowTime : ITargetAimingParameterLostTargetFollowTime
	{
		private double m_LostTargetFollowTime;

		private double m_LostTargetFollowTimeMinimum;

		private double m_LostTargetFollowTimeMaximum;

		public TargetAimingParameterType Type => TargetAimingParameterType.LostTargetFollowTime;

		public double LostTargetFollowTime
		{
			get
			{
				return m_LostTargetFollowTime;
			}
			set
			{
				// The maximum is tested before the minimum, so a value above the maximum reports
				// the "bigger" message even when the bounds are inverted.
				if (value > LostTargetFollowTimeMaximum)
				{
					throw new System.ArgumentOutOfRangeException("value", string.Format("Value ({0} s) must not be bigger than LostTargetFollowTimeMaximum maximum ({1} s).", value, LostTargetFollowTimeMaximum));
				}
				if (value < LostTargetFollowTimeMinimum)
				{
					throw new System.ArgumentOutOfRangeException("value", string.Format("Value ({0} s) must not be smaller than LostTargetFollowTimeMinimum minimum ({1} s).", value, LostTargetFollowTimeMinimum));
				}
				m_LostTargetFollowTime = value;
			}
		}

		public double LostTargetFollowTimeMinimum
		{
			get
			{
				return m_LostTargetFollowTimeMinimum;
			}
			private set
			{
				m_LostTargetFollowTimeMinimum = value;
			}
		}

		public double LostTargetFollowTimeMaximum
		{
			get
			{
				return m_LostTargetFollowTimeMaximum;
			}
			private set
			{
				m_LostTargetFollowTimeMaximum = value;
			}
		}

		public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTimeMinimum, double lostTargetFollowTimeMaximum)
		{
			// Both bounds are set before the value so that the setter checks against the real
			// range. With 0 and 10, the value starts at 0. If the minimum exceeds the maximum, the
			// constructor itself throws.
			LostTargetFollowTimeMinimum = lostTargetFollowTimeMinimum;
			LostTargetFollowTimeMaximum = lostTargetFollowTimeMaximum;
			LostTargetFollowTime = lostTargetFollowTimeMinimum;
		}

		/// <summary>
		/// After this constructor, setting LostTargetFollowTime accepts only 0. For example, 2.5
		/// fails the check 2.5 &gt; 0 and throws.
		/// </summary>
		public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTime)
		{
			// The bounds stay 0, so the value is stored directly without the range check.
			m_LostTargetFollowTime = lostTargetFollowTime;
		}
	}
}
