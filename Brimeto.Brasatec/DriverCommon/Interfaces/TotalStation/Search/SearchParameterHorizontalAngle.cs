/*
 * Holds the horizontal angle for a target search together with its allowed range, given in radians
 * as the error messages state. The bounds are fixed at construction through private setters. Each
 * later assignment to HorizontalAngle is checked against them and throws
 * ArgumentOutOfRangeException when out of range. The angle starts at the minimum.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
	/// <summary>
	/// Class defines the parameter type horizontal angle for the next target search.
	/// </summary>
	public class SearchParameterHorizontalAngle : ISearchParameterHorizontalAngle
	{
		private double m_HorizontalAngle;

		private double m_HorizontalAngleMinimum;

		private double m_HorizontalAngleMaximum;

		public SearchParameterType Type => SearchParameterType.HorizontalAngle;

		public virtual double HorizontalAngle
		{
			get
			{
				return m_HorizontalAngle;
			}
			set
			{
				// The maximum is checked first. If the minimum is larger than the maximum, every
				// value fails one of the two checks.
				if (value > HorizontalAngleMaximum)
				{
					throw new ArgumentOutOfRangeException("value", string.Format("Value ({0} rad) must not be bigger than horizontal angle maximum ({1} rad).", value, HorizontalAngleMaximum));
				}
				if (value < HorizontalAngleMinimum)
				{
					throw new ArgumentOutOfRangeException("value", string.Format("Value ({0} rad) must not be smaller than horizontal angle minimum ({1} rad).", value, HorizontalAngleMinimum));
				}
				m_HorizontalAngle = value;
			}
		}

		public double HorizontalAngleMinimum
		{
			get
			{
				return m_HorizontalAngleMinimum;
			}
			private set
			{
				m_HorizontalAngleMinimum = value;
			}
		}

		public double HorizontalAngleMaximum
		{
			get
			{
				return m_HorizontalAngleMaximum;
			}
			private set
			{
				m_HorizontalAngleMaximum = value;
			}
		}

		public SearchParameterHorizontalAngle(double horizontalAngleMinimum, double horizontalAngleMaximum)
		{
			HorizontalAngleMinimum = horizontalAngleMinimum;
			// This writes the field directly instead of going through the setter, because the
			// maximum is still 0 at this point. With a minimum of 0.5 and a maximum of 3.0, the
			// setter would compare 0.5 > 0 and throw.
			m_HorizontalAngle = HorizontalAngleMinimum;
			HorizontalAngleMaximum = horizontalAngleMaximum;
		}
	}
}
