/*
 * Manages the instrument's measurement target: it lists the supported target types, builds default
 * targets for them, and pushes a chosen target to the instrument. SetTarget checks the target,
 * applies it through the connection between CommandBegin and CommandEnd, stores it, and raises the
 * change event. The current target and a pinned TargetState are shared state. ApplyPrismState
 * moves that pinned state between Locked and Ready, and the change reaches the current target only
 * when that target is a DefaultPrismAdvancedTarget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace App.Variables
{
    /// <summary>
    /// Targets implementation of the SxArchitecture.
    /// </summary>
    internal class TargetControl : BrasatecTargetsBase
    {
        private readonly XnpCameraSensor _connection;

        private ITarget _currentTarget;

        private TargetState _targetPinned;

        public TargetControl(XnpCameraSensor connection)
        {
            _connection = connection;
            // Starts Locked, which is the same state ApplyPrismState picks when not streaming.
            _targetPinned = TargetState.Locked;
        }

        /// <inheritdoc/>
        public override IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            yield return TargetType.DirectReflex;
            yield return TargetType.Prism;
            yield return TargetType.PrismAdvanced;
        }

        /// <inheritdoc/>
        public override ITarget GetTarget()
        {
            return _currentTarget;
        }

        /// <inheritdoc/>
        public override void SetTarget(ITarget target)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            if (!IsTargetSupported(target)) throw new ArgumentException("Target not supported.", nameof(target));

            // CommandEnd in the finally block is paired with this call, so the bracket closes even
            // when ApplyTarget throws.
            _connection.CommandBegin("SetTarget");
            try
            {
                _connection.Instrument.ApplyTarget(target);

                // Stored only after ApplyTarget returns, so a failed apply leaves the previous
                // target in place and raises no event.
                _currentTarget = target;

                DefaultPrismAdvancedTarget advancedTarget = _currentTarget as DefaultPrismAdvancedTarget;
                // Gives a newly set advanced target the current pinned state, so it matches a
                // streaming change that happened before it was set.
                if (advancedTarget != null) advancedTarget.SetState(_targetPinned);

                OnTargetChanged(target);
            }
            finally
            {
                _connection.CommandEnd();
            }
        }

        /// <inheritdoc />
        public override ITarget CreateTarget(TargetType targetType)
        {
            if (!IsTargetTypeSupported(targetType))
                throw new ArgumentException("Given target type is not supported.", nameof(targetType));

            if (targetType.Equals(TargetType.Prism)) return new DefaultPrismTarget();
            if (targetType.Equals(TargetType.DirectReflex)) return new DefaultDirectReflexTarget(false);
            if (targetType.Equals(TargetType.PrismAdvanced))
                return new DefaultPrismAdvancedTarget(
                    new[] {WorkingMode.Standard, WorkingMode.LongRange},
                    WorkingMode.Standard);
           
            // Reached only if the type passes IsTargetTypeSupported but is not one of the three
            // types handled above.
            throw new ArgumentException("Given target type is not supported.", nameof(targetType));
        }

        private bool IsTargetTypeSupported(TargetType type)
        {
            if (IsSupported(type) == false) return false;
            return true;
        }

        private bool IsTargetSupported(ITarget target)
        {
            // Builds a fresh default target for each listed type and compares exact runtime types,
            // so a subclass of a default target class is rejected.
            return ListSupportedTargetTypes().Select(CreateTarget).Any(t => target.GetType() == t.GetType());
        }

        internal void ApplyPrismState(bool isStreaming)
        {
            // Streaming maps to Ready, for example isStreaming true gives Ready and false gives
            // Locked.
            TargetState state = isStreaming ? TargetState.Ready : TargetState.Locked;

            // Acts only on a real change, so repeated calls with the same flag raise no extra
            // TargetChanged events.
            if (state != _targetPinned)
            {
                _targetPinned = state;
                ApplyPinnedState(_targetPinned);
            }
        }

        /// <summary>
        /// Sets the target directly, with no instrument call, no pinned-state update and no event.
        /// </summary>
        internal void AssignTarget(ITarget target)
        {
            _currentTarget = target;
        }

        private void ApplyPinnedState(TargetState state)
        {
            DefaultPrismAdvancedTarget target = _currentTarget as DefaultPrismAdvancedTarget;
            if (target == null) return;

            target.SetState(state);
            OnTargetChanged(_currentTarget);
        }
    }
}
