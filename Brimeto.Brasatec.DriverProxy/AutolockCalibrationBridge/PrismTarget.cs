using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// A prism target; the prism kinds below add no values of their own beyond their target type.
    /// </summary>
    internal class PrismTarget : TargetBase
    {
        /// <summary>
        /// targetType is passed to the base unchanged. The subclass only decides which interfaces
        /// the target exposes.
        /// </summary>
        protected internal PrismTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }

    /// <summary>
    /// Derives from the advanced target, so it also exposes WorkingMode and State.
    /// </summary>
    internal class PrismIdTarget : PrismAdvancedTarget
    {
        protected internal PrismIdTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }

    internal class PrismLongRangeTarget : PrismTarget
    {
        protected internal PrismLongRangeTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }

    /// <summary>
    /// IPrismFinelockTarget adds no members in this class, so the type itself marks a finelock
    /// target.
    /// </summary>
    internal class PrismFinelockTarget : PrismTarget, IPrismFinelockTarget
    {
        protected internal PrismFinelockTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }

    /// <summary>
    /// Inherits IPrismFinelockTarget through its base.
    /// </summary>
    internal class PrismFinelockLongRangeTarget : PrismFinelockTarget
    {
        protected internal PrismFinelockLongRangeTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }

    /// <summary>
    /// Base of the 360-degree prism and the foil sticker.
    /// </summary>
    internal class PrismWithSizeTarget : PrismTarget
    {
        protected internal PrismWithSizeTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }

    internal class Prism360DegreeTarget : PrismWithSizeTarget
    {
        protected internal Prism360DegreeTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }

    internal class ReflectiveFoilStickerTarget : PrismWithSizeTarget
    {
        protected internal ReflectiveFoilStickerTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }
    }
}
