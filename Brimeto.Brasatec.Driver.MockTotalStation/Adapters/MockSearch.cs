/*
 * Simulates target search for a mock total station by handing the work to the sensor's simulator.
 * Callers pick a parameter type from ListSupportedParameterTypes, get default values from
 * CreateParameter and pass them to Search. Search checks the configured target, waits, runs the
 * simulator search and turns its result string into exceptions. SearchState is Busy while a search
 * runs and Completed afterwards, whether it succeeds or throws. CancelSearch tells the same
 * simulator to stop.
 */
using System;
using System.Collections.Generic;

using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.Driver.MockTotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Adapters
{
    internal class MockSearch : BrasatecSearchBase
    {
        private readonly MockSensor _sensor;

        public MockSearch(MockSensor sensor)
        {
            _sensor = sensor;
        }

        public override bool IsTargetSupported(ITarget target)
        {
            if (target == null)
                throw new ArgumentNullException("target");

            var ipat = target as IPrismAdvancedTarget;
            // Only advanced prism targets whose working mode is not NotSet qualify; any other
            // target returns false rather than throwing.
            return ipat != null && ipat.WorkingMode != WorkingMode.NotSet;
        }

        /// <summary>
        /// Both supported types are yielded lazily, so each enumeration produces the same two
        /// values in this order.
        /// </summary>
        public override IEnumerable<SearchParameterType> ListSupportedParameterTypes()
        {
            yield return SearchParameterType.HorizontalAngle;
            yield return SearchParameterType.RelativeAngles;
        }

        public override ISearchParameter CreateParameter(SearchParameterType parameterType)
        {
            if (!IsSupported(parameterType))
                throw new ArgumentException("Parameter Type is not supported.", "parameterType");

            switch (parameterType)
            {
                case SearchParameterType.RelativeAngles:
                    // Defaults span a full circle, 0 to 2π radians, for both angle pairs.
                    return new SearchParameterRelativeAngles(0, Math.PI * 2, 0, Math.PI * 2);

                case SearchParameterType.HorizontalAngle:
                    return new SearchParameterHorizontalAngle(0, Math.PI * 2);
            }
            throw new ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported.");
        }

        public override void Search(ISearchParameter parameter)
        {
            if (parameter == null)
                throw new ArgumentNullException("parameter");

            // The simulator's search state is reset before sensor errors are checked, so a pending
            // error still leaves the simulator reset.
            _sensor.Simulator.ResetSearch();
            _sensor.ThrowSensorErrors();

            if (parameter.Type == SearchParameterType.RelativeAngles)
            {
                try
                {
                    // Busy is set before validation, and the finally block sets Completed even
                    // when a check or the search throws.
                    SearchState = SearchState.Busy;

                    if (!(parameter is SearchParameterRelativeAngles))
                        throw new ArgumentException("Unsupported search parameter found.", "parameter");

                    var searchParameter = (SearchParameterRelativeAngles)parameter;
                    // The cast requires the target interface to be a MockTargetController; any
                    // other implementation fails with an InvalidCastException.
                    var targets = (MockTargetController)_sensor.GetInterface<IBrasatecTargets>(InterfaceTypeTotalStation.Target);
                    var target = targets.GetTarget();
                    // With no configured target, the search ends before any wait.
                    if (target == null)
                        throw new NoTargetConfiguredException();

                    if (target is IDirectReflexTarget)
                        throw new WorkingModeException();

                    // A direct-reflex target is refused; the target must be an advanced prism with a
                    // working mode set, the same rule IsTargetSupported applies.
                    if (!(target is IPrismAdvancedTarget) || (target as IPrismAdvancedTarget).WorkingMode == WorkingMode.NotSet)
                        throw new WorkingModeException();

                    // The 1500 ms pause runs only after every target check has passed.
                    MockSimulatorBase.WaitTimeOut(1500);

                    // The simulator reports its outcome as text; only the two strings tested below
                    // count as failures, and any other result counts as success.
                    var result = _sensor.Simulator.Search(searchParameter);
                    // Default advanced prisms have their state cleared right after the search and
                    // before the result is checked, so the clear also happens when the target was
                    // not found or the search was canceled.
                    if (target is DefaultPrismAdvancedTarget)
                        targets.ClearPrismState(target);

                    if (result == "Search canceled")
                        throw new Brimeto.Brasatec.OperationCanceledException(result);

                    if (result == "Target not found")
                        throw new NoTargetException(result);

                    MockSimulatorBase.WaitTimeOut(100);
                }
                finally
                {
                    SearchState = SearchState.Completed;
                }
            }
            else if (parameter.Type == SearchParameterType.HorizontalAngle)
            {
                try
                {
                    SearchState = SearchState.Busy;

                    if (!(parameter is SearchParameterHorizontalAngle))
                        throw new ArgumentException("Unsupported search parameter found.", "parameter");

                    var searchParameter = (SearchParameterHorizontalAngle)parameter;
                    var targets = (MockTargetController)_sensor.GetInterface<IBrasatecTargets>(InterfaceTypeTotalStation.Target);
                    var target = targets.GetTarget();
                    if (target == null)
                        throw new NoTargetConfiguredException();

                    if (target is IDirectReflexTarget)
                        throw new WorkingModeException();

                    if (!(target is IPrismAdvancedTarget) || (target as IPrismAdvancedTarget).WorkingMode == WorkingMode.NotSet)
                        throw new WorkingModeException();

                    MockSimulatorBase.WaitTimeOut(1500);

                    var result = _sensor.Simulator.SearchHorizontal(searchParameter);
                    if (target is DefaultPrismAdvancedTarget)
                        targets.ClearPrismState(target);

                    if (result == "Search canceled")
                        throw new Brimeto.Brasatec.OperationCanceledException(result);

                    if (result == "Target not found")
                        throw new NoTargetException(result);

                    MockSimulatorBase.WaitTimeOut(100);
                }
                finally
                {
                    SearchState = SearchState.Completed;
                }
            }
        }

        public override void CancelSearch()
        {
            // A pending sensor error can abort the cancel before the simulator is stopped.
            _sensor.ThrowSensorErrors(true);

            _sensor.Simulator.StopSearch();
        }
    }
}
