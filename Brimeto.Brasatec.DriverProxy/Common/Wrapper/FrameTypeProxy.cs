namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of frames (regions) known to the driver library; the names are those of FrameType, which FrameTypeMap pairs by name.
    /// </summary>
    public enum FrameTypeProxy
    {
        Rectangular = 1,
        Polygonal = 3,
        Area = 5,
        Ring = 6,
        Dome = 7,
        Full = 8,
    }
}
