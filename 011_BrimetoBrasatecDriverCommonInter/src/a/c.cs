namespace a
{
    /// <summary>
    /// A point of a plate boundary: <c>a</c> is the longitude and <c>b</c> the latitude, both in
    /// units of <see cref="TectonicsConstants.RadiansPerDegree"/> radians.
    /// </summary>
    internal class c
    {
        internal double a;
        internal double b;
    }
}
