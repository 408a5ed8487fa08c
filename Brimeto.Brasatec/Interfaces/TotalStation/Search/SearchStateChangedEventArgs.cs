using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Event argument for <see cref="IBrasatecSearch.SearchStateChanged"/>
    /// </summary>
    public class SearchStateChangedEventArgs : System.EventArgs
    {
        private SearchState _state;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        public SearchStateChangedEventArgs(SearchState state)
        {
            // Any SearchState value is accepted, including a value cast from an integer that has
            // no named member.
            SearchState = state;
        }

        #region Public Properties

        /// <summary>
        /// Gets the State.
        /// </summary>
        public SearchState SearchState
        {
            // The private setter makes the state fixed after construction, so every handler of one
            // event sees the same value.
            get { return _state; }
            private set { _state = value; }
        }

        #endregion
    }
}
