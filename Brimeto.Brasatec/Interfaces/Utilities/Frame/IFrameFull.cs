namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame holding the full sphere within the vertical limits.
    /// </summary>
    public interface IFrameFull : IFrame, IFrameBounds, IFrameVerticalLimits
    {
    }
}
