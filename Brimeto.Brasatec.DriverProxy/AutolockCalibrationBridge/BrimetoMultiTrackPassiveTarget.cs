/*
 * Wraps a target proxy for the MultiTrack passive type and adds no members, so all behaviour comes
 * from the PrismAdvancedTarget base.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class BrimetoMultiTrackPassiveTarget : PrismAdvancedTarget, IBrimetoMultiTrackPassiveTarget
    {
        protected internal BrimetoMultiTrackPassiveTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }
}
