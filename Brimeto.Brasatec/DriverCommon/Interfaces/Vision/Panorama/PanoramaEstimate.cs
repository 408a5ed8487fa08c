/*
 * An immutable snapshot of panorama progress: completed and total image counts plus a time
 * estimate, with Progress derived as a whole percentage.
 */
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama;

public class PanoramaEstimate : IPanoramaEstimate
{
    /// <param name="completed">Number of images completed.</param>
    public PanoramaEstimate(int completed, int total, ITimeEstimate timeEstimate)
    {
        ImagesCompleted = completed;
        ImagesTotal = total;
        TimeEstimate = timeEstimate;
    }

    /// <summary>
    ///     This varies between 0 and 100 percent.
    /// </summary>
    public int Progress
    {
        get
        {
            // Guards against division by zero when the total is zero.
            if (ImagesTotal == 0)
                return 0;

            // Multiplying before dividing keeps integer precision, and the result truncates: 3 of
            // 8 gives 300 / 8 = 37, whereas 3 / 8 first would give 0.
            return 100 * ImagesCompleted / ImagesTotal;
        }
    }

    public int ImagesCompleted { get; private set; }

    public int ImagesTotal { get; private set; }

    public ITimeEstimate TimeEstimate { get; private set; }
}
