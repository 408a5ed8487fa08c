using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Event argument for <see cref="IBrasatecSearch.SearchProgress"/>
    /// </summary>
    public class SearchProgressEventArgs : System.EventArgs
    {
        private int _percentage;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchProgressEventArgs"/> class.
        /// </summary>
        /// <param name="percentage">
        /// The percentage.
        /// </param>
        public SearchProgressEventArgs(int percentage)
        {
            // The range 0 to 100 is inclusive at both ends. For example 0 and 100 are accepted,
            // while -1 and 101 throw ArgumentOutOfRangeException.
            if (percentage < 0 || percentage > 100)
                throw new System.ArgumentOutOfRangeException("percentage", "Should be between 0 and 100.");

            // The private setter does not check the range again, so the constructor is the only
            // place the range is enforced.
            Percentage = percentage;
        }

        #region Public Properties

        /// <summary>
        /// Gets the Percentage.
        /// </summary>
        public int Percentage
        {
            get { return _percentage; }
            private set { _percentage = value; }
        }

        #endregion
    }
}
