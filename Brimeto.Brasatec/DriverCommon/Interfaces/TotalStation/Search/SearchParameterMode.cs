using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
	/// <summary>
	/// Class defines a mode for the next target search.
	/// </summary>
	public class SearchParameterMode : ISearchParameterMode
	{
		/// <summary>
		/// Search mode takes any SearchMode value; there is no range check, unlike the angle
		/// parameters.
		/// </summary>
		private SearchMode m_Mode;

		public SearchParameterType Type => SearchParameterType.Mode;

		public virtual SearchMode Mode
		{
			get
			{
				return m_Mode;
			}
			set
			{
				m_Mode = value;
			}
		}

		public SearchParameterMode(SearchMode defaultSearchMode)
		{
			this.m_Mode = defaultSearchMode;
		}
	}
}
