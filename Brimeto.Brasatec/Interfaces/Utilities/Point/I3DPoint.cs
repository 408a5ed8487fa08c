namespace Brimeto.Brasatec.Interfaces.Utilities.Point
{
    /// <summary>
    /// A point in space, in one of the point classes of this namespace.
    /// </summary>
    public interface I3DPoint
    {
    }
}
