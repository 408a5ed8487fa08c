namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame given by two opposite corners.
    /// </summary>
    public interface IFrameRectangular : IFrame, IFrameBounds, IFrameVerticalLimits
    {
        /// <summary>
        /// Gets the upper left corner.
        /// </summary>
        HaVaAngles UpperLeftCorner { get; }

        /// <summary>
        /// Gets the lower right corner.
        /// </summary>
        HaVaAngles LowerRightCorner { get; }

        /// <summary>
        /// Sets the two corners.
        /// </summary>
        /// <param name="upperleft">The upper left corner.</param>
        /// <param name="lowerRight">The lower right corner.</param>
        void SetOppositeCorners(HaVaAngles upperleft, HaVaAngles lowerRight);
    }
}
