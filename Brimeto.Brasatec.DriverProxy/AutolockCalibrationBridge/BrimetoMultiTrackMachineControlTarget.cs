/*
 * Wraps a target proxy for the MultiTrack machine-control type and adds no members, so all
 * behaviour comes from the PrismIdTarget base.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class BrimetoMultiTrackMachineControlTarget : PrismIdTarget, IBrimetoMultiTrackMachineControlTarget
    {
        protected internal BrimetoMultiTrackMachineControlTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }
}
