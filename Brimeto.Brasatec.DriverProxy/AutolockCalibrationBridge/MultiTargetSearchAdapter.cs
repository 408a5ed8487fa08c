using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// The instrument's search for several targets at once over the native proxy; the parameters
    /// are those of <see cref="SearchAdapter"/>.
    /// </summary>
    internal class MultiTargetSearchAdapter : BrasatecMultiTargetSearchBase
    {
        private readonly IBrasatecMultiTargetSearchProxy search;

        /// <summary>
        /// The native multi target search object is fetched once and used by every member below.
        /// </summary>
        public MultiTargetSearchAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy proxy)
        {
            search = IBrasatecMultiTargetSearchProxy.getBrasatecMultiTargetSearch(proxy);
        }

        /// <summary>
        /// Select defers, so the native list is read each time the sequence is enumerated, not when
        /// the property is read.
        /// </summary>
        protected override IEnumerable<SearchParameterType> SupportedTypes
        {
            get { return search.listSupportedSearchParameterTypes().Select(t => SearchAdapter.SearchParameterTypeMap.Map.MapValueToKey(t)); }
        }

        public override ISearchParameter CreateParameter(SearchParameterType parameterType)
        {
            // The managed type is mapped to its native value, the native parameter created, then
            // wrapped with the same helpers SearchAdapter uses.
            return SearchAdapter.WrapParameter(parameterType, search.createParameter(SearchAdapter.SearchParameterTypeMap.Map.MapKeyToValue(parameterType)));
        }

        /// <summary>
        /// All parameters are unwrapped into one native vector, in the caller's order, before a
        /// single native search call; an empty sequence sends an empty vector.
        /// </summary>
        public override void Search(IEnumerable<ISearchParameter> parameter)
        {
            var parameters = new SearchParameterVector();
            foreach (ISearchParameter searchParameter in parameter)
                parameters.Add(SearchAdapter.UnwrapParameter(searchParameter));
            search.search(parameters);
        }

        public override void CancelSearch()
        {
            // Forwarded as is; no search state is checked on this side first.
            search.cancelSearch();
        }
    }
}
