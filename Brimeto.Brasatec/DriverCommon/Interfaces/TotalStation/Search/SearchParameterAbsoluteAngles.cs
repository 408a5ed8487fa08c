/*
 * Holds the absolute angles for a target search: a horizontal start angle, a horizontal stop angle
 * and one vertical angle, and always reports the AbsoluteAngles parameter type. Neither the
 * setters nor the constructor check ranges or whether start comes before stop, so every value is
 * stored as given.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
	/// <summary>
	/// Class defines the absolute angles for the next target search.
	/// </summary>
	public class SearchParameterAbsoluteAngles : ISearchParameterAbsoluteAngles
	{
		private double m_HorizontalStartAngle;

		private double m_HorizontalStopAngle;

		private double m_VerticalAngle;

		public SearchParameterType Type => SearchParameterType.AbsoluteAngles;

		public virtual double HorizontalStartAngle
		{
			get
			{
				return m_HorizontalStartAngle;
			}
			set
			{
				m_HorizontalStartAngle = value;
			}
		}

		public virtual double HorizontalStopAngle
		{
			get
			{
				return m_HorizontalStopAngle;
			}
			set
			{
				m_HorizontalStopAngle = value;
			}
		}

		public virtual double VerticalAngle
		{
			get
			{
				return m_VerticalAngle;
			}
			set
			{
				m_VerticalAngle = value;
			}
		}

		/// <summary>
		/// The three values go straight into the fields and the constructor runs no other logic, so
		/// the order of the assignments has no effect.
		/// </summary>
		public SearchParameterAbsoluteAngles(double horizontalStartAngle, double horizontalStopAngle, double verticalAngle)
		{
			m_VerticalAngle = verticalAngle;
			m_HorizontalStopAngle = horizontalStopAngle;
			this.m_HorizontalStartAngle = horizontalStartAngle;
		}
	}
}
