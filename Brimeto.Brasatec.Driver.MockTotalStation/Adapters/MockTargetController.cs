using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.Driver.MockTotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Adapters
{
    /// <summary>
    /// Target implementation of the mock total station driver
    /// </summary>
    internal class MockTargetController : BrasatecTargetsBase
    {
        #region Fields

        /// <summary>
        /// Mock sensor reference
        /// </summary>
        private readonly MockSensor mMockSensor;

        /// <summary>
        /// Counter of status triggers.
        /// </summary>
        private int mStateRefreshedCounter;

        #endregion

        /// <summary>
        /// Current target, default to brasatec default target
        /// </summary>
        private ITarget mCurrentTarget = new DefaultPrismTarget();

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MockTargetController"/> class.
        /// </summary>
        /// <param name="mockSensor">Mock sensor reference</param>
        public MockTargetController(MockSensor mockSensor)
        {
            this.mMockSensor = mockSensor;
            // Subscribes for the lifetime of the sensor simulator; the handler drives the
            // busy-to-ready transition, so it must be attached before any target is set.
            mMockSensor.Simulator.TimerTicks += StateRefresh;
        }

        #endregion

        #region Implemented Abstract Members

        /// <summary>
        /// List supported targets
        /// </summary>
        /// <returns>OK list of target types</returns>
        public override IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            yield return TargetType.DirectReflex;
            yield return TargetType.Prism;
            yield return TargetType.PrismAdvanced;
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <returns>OK target</returns>
        public override ITarget GetTarget()
        {
            return mCurrentTarget;
        }

        /// <summary>
        /// Sets the target.
        /// </summary>
        /// <param name="target">new target type</param>
        public override void SetTarget(ITarget target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (IsSupported(target) == false)
            {
                throw new ArgumentException("Target not supported", "target");
            }

            // Only the multi-mode prism carries a state; other supported targets are passed on
            // unchanged.
            var targetToSet = target as DefaultPrismAdvancedTarget;
            if (targetToSet != null)
            {
                targetToSet.SetState(TargetState.Busy);
            }

            // Runs after the busy state is set, so a simulated sensor error leaves the target busy
            // and skips the change notification.
            mMockSensor.ThrowSensorErrors();

            // to simulate busy duration
            MockSimulatorBase.WaitTimeOut(1000);

            // Reached only after the one second wait, so listeners see the new target once the
            // simulated busy period has passed.
            OnTargetChanged(target);
        }

        /// <summary>
        /// Creates the target.
        /// </summary>
        /// <param name="targetType">Type descriptions must be supported by IListSupportedTargetTypes</param>
        /// <returns>a new instance</returns>
        public override ITarget CreateTarget(TargetType targetType)
        {
            if (IsSupported(targetType) == false)
            {
                throw new ArgumentException("Given target type is not supported");
            }

            if (IsSupported(targetType) == false)
            {
                throw new ArgumentException("Target type is not supported.", "targetType");
            }

            if (targetType == TargetType.Prism)
            {
                return new DefaultPrismTarget();
            }
            else if (targetType == TargetType.PrismAdvanced)
            {
                // Three working modes with Standard as the initial one; only Autolock is cleared from busy
                // by the timer handler.
                return new DefaultPrismAdvancedTarget(new[] { WorkingMode.Standard, WorkingMode.LongRange, WorkingMode.Autolock }, WorkingMode.Standard);
            }
            else if (targetType == TargetType.DirectReflex)
            {
                return new DefaultDirectReflexTarget();
            }
            else
            {
                throw new ArgumentException("Unhandled target type found.", "Target type");
            }
        }

        /// <summary>
        /// Called on target change
        /// </summary>
        /// <param name="newTarget">new target</param>
        protected override void OnTargetChanged(ITarget newTarget)
        {
            // Resetting the counter restarts the three-tick busy countdown for every newly set
            // target.
            this.mStateRefreshedCounter = 0;
            this.mCurrentTarget = newTarget;
            base.OnTargetChanged(newTarget);
        }
        #endregion

        #region Private Members

        /// <summary>
        /// This demonstrates how we deal with target status, we throw a busy status
        /// for target, and GUI side will check it after some time out.
        /// </summary>
        /// <param name="state">Working target type</param>
        public void ClearPrismState(object state)
        {
            // The cast throws for any state that is not a multi-mode prism target; the timer
            // handler only passes the current target after checking it.
            var target = (DefaultPrismAdvancedTarget)state;
            target.SetState(TargetState.Ready);
            // Raises the change notification again so listeners see the target go from busy to
            // ready.
            OnTargetChanged(target);
        }

        /// <summary>
        /// Handler of timer event.
        /// </summary>
        /// <param name="s">sender</param>
        /// <param name="e">event args</param>
        private void StateRefresh(object s, EventArgs e)
        {
            var target = mCurrentTarget as IPrismAdvancedTarget;
            // Counts ticks only while the current target is in Autolock mode and busy; other modes stay
            // busy until another target is set.
            if (target != null && target.WorkingMode == WorkingMode.Autolock && target.State == TargetState.Busy)
            {
                mStateRefreshedCounter++;
                // Fires on exactly the third tick after the last target change; with a 500 ms
                // timer that is about 1.5 s, and later ticks do nothing once the state is ready.
                if (mStateRefreshedCounter == 3)
                {
                    ClearPrismState(mCurrentTarget);
                }
            }
        }

        /// <summary>
        /// Checks if target is supported or not
        /// </summary>
        /// <param name="target">target that needs to be checked</param>
        /// <returns>true if supported</returns>
        private bool IsSupported(ITarget target)
        {
            // Compares exact runtime types, so subclasses of these targets are rejected.
            if ((target.GetType() == typeof(DefaultDirectReflexTarget)) ||
                (target.GetType() == typeof(DefaultPrismTarget)) ||
                (target.GetType() == typeof(DefaultPrismAdvancedTarget)))
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
