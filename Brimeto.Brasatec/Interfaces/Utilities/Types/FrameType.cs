namespace Brimeto.Brasatec.Interfaces.Utilities.Types
{
    /// <summary>
    /// The shape of a frame (the part of the sphere around the sensor to scan or to capture).
    /// Where drivers name the same shape differently the other name is an alias.
    /// </summary>
    public enum FrameType
    {
        /// <summary>
        /// No frame.
        /// </summary>
        Null = 0,

        /// <summary>
        /// A rectangle from the upper left to the lower right corner (IFrameRectangular).
        /// </summary>
        Rectangular = 1,

        /// <summary>
        /// The complement of a rectangle: from the lower right corner through zero to the upper
        /// left corner (IFrameRectangular).
        /// </summary>
        RectangularComplementary = 2,

        /// <summary>
        /// A polygon whose vertices are joined by lines of constant angle (IFramePolygonal).
        /// </summary>
        Polygonal = 3,

        /// <summary>
        /// A polygon whose vertices are joined by straight lines (IFramePlanar).
        /// </summary>
        Planar = 4,

        /// <summary>
        /// All vertical angles between two horizontal angles (IFrameArea).
        /// </summary>
        Area = 5,

        /// <summary>
        /// The full circle between two vertical angles (IFrameRing).
        /// </summary>
        Ring = 6,

        /// <summary>
        /// The full circle from the zenith down to a vertical angle (IFrameDome).
        /// </summary>
        Dome = 7,

        /// <summary>
        /// The full sphere within the vertical limits (IFrameFull).
        /// </summary>
        Full = 8,

        /// <summary>Same as <see cref="Rectangular"/>.</summary>
        Quad = Rectangular,

        /// <summary>Same as <see cref="RectangularComplementary"/>.</summary>
        Rectangle = RectangularComplementary,

        /// <summary>Same as <see cref="RectangularComplementary"/>.</summary>
        Total = RectangularComplementary,

        /// <summary>Same as <see cref="RectangularComplementary"/>.</summary>
        SphericalLimited = RectangularComplementary,

        /// <summary>Same as <see cref="Polygonal"/>.</summary>
        Polygon = Polygonal,

        /// <summary>Same as <see cref="Planar"/>.</summary>
        Contoured = Planar,

        /// <summary>Same as <see cref="Planar"/>.</summary>
        Bounding = Planar,

        /// <summary>Same as <see cref="Area"/>.</summary>
        Complete = Area,

        /// <summary>Same as <see cref="Full"/>.</summary>
        SphericalFull = Full
    }
}
