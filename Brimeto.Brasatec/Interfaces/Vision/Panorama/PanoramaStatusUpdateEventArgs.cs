/*
 * Event data carrying a panorama estimate, set once in the constructor.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
	public class PanoramaStatusUpdateEventArgs : EventArgs
	{
		public PanoramaStatusUpdateEventArgs(IPanoramaEstimate estimate)
		{
			Estimate = estimate;
		}

		public IPanoramaEstimate Estimate { get; private set; }
	}
}
