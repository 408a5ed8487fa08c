/*
 * Wraps a target proxy for the ActiveTrack 360 type and adds no members, so all behaviour comes
 * from the PrismIdTarget base.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class BrimetoActiveTrack360Target : PrismIdTarget, IBrimetoActiveTrack360Target
    {
        protected internal BrimetoActiveTrack360Target(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }
}
