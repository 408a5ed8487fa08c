using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Position and rotation of the telescope relative to the instrument, read from the native
    /// contract property at construction.
    /// </summary>
    public class ExtrinsicTelescopeRelativeToInstrumentProperty
    {
        public ExtrinsicTelescopeRelativeToInstrumentProperty(IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy proxy)
        {
            PositionX = proxy.getPositionX();
            PositionY = proxy.getPositionY();
            PositionZ = proxy.getPositionZ();
            RotationX = proxy.getRotationX();
            RotationY = proxy.getRotationY();
            RotationZ = proxy.getRotationZ();
        }

        public double PositionX { get; private set; }

        public double PositionY { get; private set; }

        public double PositionZ { get; private set; }

        public double RotationX { get; private set; }

        public double RotationY { get; private set; }

        public double RotationZ { get; private set; }
    }
}
