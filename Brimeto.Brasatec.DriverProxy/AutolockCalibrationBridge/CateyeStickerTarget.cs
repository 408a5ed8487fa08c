/*
 * Wraps a target proxy as an ICateyeStickerTarget. It adds no members, so all of its behaviour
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
    internal class CateyeStickerTarget : PrismWithSizeTarget,
                                         ICateyeStickerTarget
    {
        /// <summary>
        /// Hands the proxy and the target type to the base unchanged.
        /// </summary>
        protected internal CateyeStickerTarget(ITargetProxy target, TargetType targetType)
            : base(target, targetType)
        {
        }
    }
}
