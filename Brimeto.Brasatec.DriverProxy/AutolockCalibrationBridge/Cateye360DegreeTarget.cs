/*
 * Wraps a target proxy as an ICateye360DegreeTarget. It adds no members, so all of its behaviour
 * comes from PrismWithSizeTarget.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class Cateye360DegreeTarget : PrismWithSizeTarget,
                                           ICateye360DegreeTarget
    {
        /// <summary>
        /// Hands the proxy and the target type to the base unchanged.
        /// </summary>
        protected internal Cateye360DegreeTarget(ITargetProxy target, TargetType targetType)
            : base(target, targetType)
        {
        }
    }
}
