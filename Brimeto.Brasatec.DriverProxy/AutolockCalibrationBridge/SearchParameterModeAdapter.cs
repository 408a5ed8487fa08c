/*
 * Adapts the search-mode parameter of a proxy, translating between the driver-common SearchMode
 * enum and SearchModeProxy through a private mapping table. Reading from the proxy maps a proxy
 * value to its key, both in the constructor and in UpdateFromProxy; setting Mode stores the key
 * locally and then sends the mapped proxy value.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace AutolockCalibrationBridge
{
    internal class SearchParameterModeAdapter: Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search.SearchParameterMode, IProxyObjectHolder<ISearchParameterProxy>
    {
        /// <summary>
        /// Holds three pairs, one for each listed mode; mode values outside these three have no
        /// entry in this table.
        /// </summary>
        private class SearchModeMappingTable : MappingTable<SearchModeMappingTable, SearchMode, SearchModeProxy>
        {
            protected override void Fill()
            {
                Add(Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchMode.TargetByTarget, SearchModeProxy.SM_TargetByTarget);
                Add(Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchMode.Download, SearchModeProxy.SM_Download);
                Add(Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchMode.CoarseAndFine, SearchModeProxy.SM_CoarseAndFine);

            }
        }
        public SearchParameterModeAdapter(ISearchParameterProxy proxyObject) : base(SearchModeMappingTable.Map.MapValueToKey(GetMode(proxyObject).getSearchMode()))
        {
            ProxyObject = proxyObject;
        }

        public override SearchMode Mode
        {
            get { return  base.Mode;}
            set
            {
                base.Mode = value;
                // The local value is assigned before the mapping and the proxy call, so if either
                // throws, the local Mode already holds the new value while the proxy keeps the old
                // one.
                GetMode(ProxyObject).setSearchMode(SearchModeMappingTable.Map.MapKeyToValue(value));
            }
        }

        private static ISearchParameterModeProxy GetMode(ISearchParameterProxy proxyObject)
        {
            return ISearchParameterProxy.getSearchParameterMode(proxyObject);
        }

        public ISearchParameterProxy ProxyObject { get; private set; }
        public void UpdateFromProxy()
        {
            base.Mode = SearchModeMappingTable.Map.MapValueToKey(GetMode(ProxyObject).getSearchMode());
        }
    }
}
