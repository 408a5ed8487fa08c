/*
 * Wraps a target proxy for the 360 passive type and adds no members, so all behaviour comes from
 * PrismAdvancedTarget and its interfaces.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class Brimeto360PassiveTarget : PrismAdvancedTarget, IBrimeto360PassiveTarget, IPrismAdvancedTarget
    {
        protected internal Brimeto360PassiveTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }
}
