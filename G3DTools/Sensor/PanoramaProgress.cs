/*
 * Snapshot of a panorama estimate's total and completed image counts, copied once at construction,
 * so later changes to the estimate are not reflected.
 */
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace G3DTools.Sensor
{
    public class PanoramaProgress
    {
        public int Total { get; private set; }
        public int Complete { get; private set; }
        public PanoramaProgress(IPanoramaEstimate estimate)
        {
            Total = estimate.ImagesTotal;
            Complete = estimate.ImagesCompleted;
        }
    }
}
