using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// The instrument's target search over the native search proxy; parameters are the
    /// SearchParameter*Adapter holders and search state changes come through the native listener.
    /// </summary>
    internal class SearchAdapter : BrasatecSearchBase
    {
        private readonly IBrasatecSearchProxy search;
        private readonly ListenerBridgeContainer<SearchStateChangedEventArgs, SearchStateChangedListener> searchStateListeners;

        public SearchAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy proxy)
        {
            search = IBrasatecSearchProxy.getBrasatecSearch(proxy);
            searchStateListeners = new ListenerBridgeContainer<SearchStateChangedEventArgs, SearchStateChangedListener>(sensor, search.addSearchStateChangedListener, search.removeSearchStateChangedListener);
        }

        public override event EventHandler<SearchStateChangedEventArgs> SearchStateChanged
        {
            add { searchStateListeners.Add(value); }
            remove { searchStateListeners.Remove(value); }
        }

        public override IEnumerable<SearchParameterType> ListSupportedParameterTypes()
        {
            return search.listSupportedParameterTypes().Select(t => SearchParameterTypeMap.Map.MapValueToKey(t));
        }

        public override ISearchParameter CreateParameter(SearchParameterType parameterType)
        {
            return WrapParameter(parameterType, search.createParameter(SearchParameterTypeMap.Map.MapKeyToValue(parameterType)));
        }

        /// <summary>
        /// Only targets built by this bridge carry a native proxy; any other ITarget is rejected
        /// with ArgumentException.
        /// </summary>
        public override bool IsTargetSupported(ITarget target)
        {
            var bridge = target as IProxyObjectHolder<ITargetProxy>;
            if (bridge == null)
                throw new ArgumentException("Unknown Target subclass", "target");
            return search.isTargetSupported(bridge.ProxyObject);
        }

        public override void Search(ISearchParameter parameter)
        {
            search.search(UnwrapParameter(parameter));
        }

        public override void CancelSearch()
        {
            search.cancelSearch();
        }

        /// <summary>
        /// Wraps a native parameter in the holder for its type; a type without a holder throws
        /// ArgumentException.
        /// </summary>
        internal static ISearchParameter WrapParameter(SearchParameterType parameterType, ISearchParameterProxy parameter)
        {
            switch (parameterType)
            {
                case SearchParameterType.AbsoluteAngles:
                    return new SearchParameterAbsoluteAnglesAdapter(parameter);
                case SearchParameterType.HorizontalAngle:
                    return new SearchParameterHorizontalAngleAdapter(parameter);
                case SearchParameterType.Mode:
                    return new SearchParameterModeAdapter(parameter);
                case SearchParameterType.RelativeAngles:
                    return new SearchParameterRelativeAnglesAdapter(parameter);
                default:
                    throw new ArgumentException("Unsupported search parameter type", "parameterType");
            }
        }

        /// <summary>
        /// Only parameters created by this bridge carry a native proxy; any other ISearchParameter
        /// is rejected with ArgumentException.
        /// </summary>
        internal static ISearchParameterProxy UnwrapParameter(ISearchParameter parameter)
        {
            var bridge = parameter as IProxyObjectHolder<ISearchParameterProxy>;
            if (bridge == null)
                throw new ArgumentException("Unknown search parameter subclass", "parameter");
            return bridge.ProxyObject;
        }

        /// <summary>
        /// Pairs the members of the same name.
        /// </summary>
        internal class SearchParameterTypeMap : MappingTable<SearchParameterTypeMap, SearchParameterType, SearchParameterTypeProxy>
        {
        }

        private class SearchStateMap : MappingTable<SearchStateMap, SearchState, SearchStateProxy>
        {
        }

        private class SearchStateChangedListener : ISearchStateChangedListenerProxy, IListenerBridge<SearchStateChangedEventArgs>
        {
            public IEventInvokeQueue<SearchStateChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<SearchStateChangedEventArgs> EventHandler { get; set; }

            public override void searchStateChanged(SearchStateChangedEventProxy searchStateChangedEvent)
            {
                var eventQueue = EventInvokeQueue;
                if (eventQueue == null)
                    return;
                eventQueue.Enqueue(new SearchStateChangedEventArgs(SearchStateMap.Map.MapValueToKey(searchStateChangedEvent.getSearchState())));
            }
        }
    }
}
