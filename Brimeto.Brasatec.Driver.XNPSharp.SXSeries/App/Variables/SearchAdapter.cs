/*
 * Connects a camera sensor's instrument to the search base class. It advertises two parameter
 * types, builds default parameters for them and accepts only prism targets in standard working
 * mode. It runs a search by passing a horizontal and a vertical angle to the instrument. Search
 * wraps the instrument call in CommandBegin/CommandEnd and moves SearchState from Busy to
 * Completed. HandleSearchState reacts to that state on flag updates.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace App.Variables {
    internal class SearchAdapter : BrasatecSearchBase {
        private readonly XnpCameraSensor sensor;

        public SearchAdapter(XnpCameraSensor sensor) {
            this.sensor = sensor;
        }

        /// <summary>
        /// Lazy iterator that yields RelativeAngles first, then HorizontalAngle.
        /// </summary>
        public override IEnumerable<SearchParameterType> ListSupportedParameterTypes() {
            yield return SearchParameterType.RelativeAngles;
            yield return SearchParameterType.HorizontalAngle;
        }

        /// <summary>
        /// Only the two types listed above are built, so these methods must stay in step; any other
        /// type throws NotSupportedException.
        /// </summary>
        public override ISearchParameter CreateParameter(SearchParameterType parameterType) {
            if (parameterType == SearchParameterType.RelativeAngles) {
                return new SearchParameterRelativeAngles(0.03491, 0.8727, 0.03491, 6.28318357);
            }

            if (parameterType == SearchParameterType.HorizontalAngle) {
                return new SearchParameterHorizontalAngle(0.03491, 6.28318357);
            }

            throw new NotSupportedException("SearchParameterType is not supported.");
        }

        public override bool IsTargetSupported(ITarget target) {
            if (target == null) {
                throw new ArgumentNullException("target");
            }

            // Non-prism targets, and prism targets in any other working mode, return false.
            if (target is IPrismAdvancedTarget) {
                return ((IPrismAdvancedTarget)target).WorkingMode == WorkingMode.Standard;
            }

            return false;
        }

        public override void Search(ISearchParameter parameter) {
            if (parameter == null) {
                throw new ArgumentNullException("parameter");
            }

            // If Type matches neither branch, both angles stay 0.0 and the search still runs with
            // them.
            double horizontalAngle = 0.0;
            double verticalAngle = 0.0;
            if (parameter.Type == SearchParameterType.RelativeAngles) {
                ISearchParameterRelativeAngles parameterRelativeAngles = (ISearchParameterRelativeAngles)parameter;
                horizontalAngle = parameterRelativeAngles.HorizontalAngle;
                verticalAngle = parameterRelativeAngles.VerticalAngle;
            } else if (parameter.Type == SearchParameterType.HorizontalAngle) {
                ISearchParameterHorizontalAngle parameterHorizontalAngle = (ISearchParameterHorizontalAngle)parameter;
                horizontalAngle = parameterHorizontalAngle.HorizontalAngle;
                // A horizontal-only parameter carries no vertical angle, so a fixed 0.0001 is sent
                // instead.
                verticalAngle = 0.0001;
            }

            // The finally block runs even if CommandBegin or the instrument search throws, so
            // SearchState is Completed whenever Search returns.
            try {
                this.sensor.CommandBegin("Search");
                SearchState = SearchState.Busy;
                this.sensor.Instrument.Search(horizontalAngle, verticalAngle);
            } finally {
                this.sensor.CommandEnd();
                SearchState = SearchState.Completed;
            }
        }

        /// <summary>
        /// Cancels by calling Activate after a connection check. HandleSearchState makes the same
        /// call once a search is Completed.
        /// </summary>
        public override void CancelSearch() {
            this.sensor.CheckConnected();
            this.sensor.Instrument.Activate();
        }

        /// <summary>
        /// With FlagM set, it activates only when Completed; with it clear, it signals only when
        /// Busy. Other combinations do nothing, and no connection check is made here.
        /// </summary>
        public void HandleSearchState(FeatureFlags flags) {
            if (flags.FlagM) {
                if (SearchState == SearchState.Completed) {
                    this.sensor.Instrument.Activate();
                }
            } else if (SearchState == SearchState.Busy) {
                this.sensor.Instrument.SignalEvent();
            }
        }
    }
}
