/*
 * Holds a single search view setting. The value starts at the constructor's default and can be
 * replaced later without any check. Type always reports View, so a general search parameter can be
 * identified as this kind.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <seealso cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchParameterType.View"/>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchView"/>
    public class SearchParameterView : ISearchParameterView
    {
        public SearchParameterView( SearchView defaultView )
        {
            // Stores the default as given, with no range check on the SearchView value.
            _view = defaultView;
        }

        /// <summary>
        /// Returns <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchParameterType.View"/>.
        /// </summary>
        public SearchParameterType Type
        {
            get 
            {
                return SearchParameterType.View; 
            }
        }

        #region ISearchParameterView Members

        private SearchView _view;

        public virtual SearchView View
        {
            get
            {
                return _view;
            }
            set
            {
                // The value is replaced without validation. Because the property is virtual, a
                // derived class can override it to restrict values.
                _view = value;
            }
        }

        #endregion
    }
}
