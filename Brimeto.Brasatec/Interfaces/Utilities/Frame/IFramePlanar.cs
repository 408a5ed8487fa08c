namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A polygonal frame whose vertices are joined by straight lines.
    /// </summary>
    public interface IFramePlanar : IFramePolygonal
    {
    }
}
