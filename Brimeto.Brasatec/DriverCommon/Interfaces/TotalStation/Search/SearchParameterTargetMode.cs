/*
 * Holds a single target mode for a search. The value starts at the default passed to the
 * constructor and can be replaced freely, with no validation. Type always reports TargetMode, so
 * code that receives a general search parameter can tell what this one carries.
 */
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <seealso cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchParameterType.TargetMode"/>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.TargetMode"/>
    public class SearchParameterTargetMode : ISearchParameterTargetMode
    {
        public SearchParameterTargetMode( TargetMode defaultTargetMode )
        {
            // No validation is done here, so any TargetMode value, including one outside the
            // enum's named members, is stored as given.
            _targetMode = defaultTargetMode;
        }

        /// <summary>
        /// Returns <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchParameterType.TargetMode"/>.
        /// </summary>
        public SearchParameterType Type
        {
            get 
            { 
                return SearchParameterType.TargetMode; 
            }
        }

        #region ISearchParameterTargetMode Members

        private TargetMode _targetMode;

        public virtual TargetMode TargetMode
        {
            get
            {
                return _targetMode;
            }
            set
            {
                // The setter accepts any value. Because the property is virtual, a derived class
                // can override it to add checks.
                _targetMode = value;
            }
        }

        #endregion
    }
}
